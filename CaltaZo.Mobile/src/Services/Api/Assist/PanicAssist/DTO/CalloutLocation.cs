/*
 * Latitude, longitude and accuracy as non-nullable doubles that default to zero.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class CalloutLocation
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
        public double accuracy { get; set; }
    }
}
