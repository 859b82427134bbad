/*
 * One picture an inspection asks for: its code, display label and icon URL.
 */
namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public sealed class RequiredImage
    {
        public string Code { get; set; }
        public string Label { get; set; }
        public string IconUrl { get; set; }
    }
}
