/*
 * Location reply whose coordinates and callout id are non-nullable and default to zero when
 * absent.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class UpdateUserLocationResponse
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
        public int calloutId { get; set; }
    }
}
