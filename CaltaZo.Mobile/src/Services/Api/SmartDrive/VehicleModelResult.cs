/*
 * Wraps an array of vehicle models under a Models property.
 */
namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class VehicleModelResult
    {
        public VehicleModels[] Models { get; set; }
    }
}
