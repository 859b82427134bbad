/*
 * Wraps an array of vehicle makes under a Makes property.
 */
namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class VehicleMakeResult
    {
        public VehicleMakes[] Makes { get; set; }
    }
}
