/*
 * Position update tied to a callout: string coordinates, an optional accuracy and an optional
 * callout id.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class Location
    {
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int? Accuracy { get; set; }
        public int? CalloutId { get; set; }
    }
}
