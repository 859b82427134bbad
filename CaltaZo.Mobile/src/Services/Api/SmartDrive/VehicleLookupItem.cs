/*
 * One key and value entry of a vehicle lookup list, with an extra field.
 */
namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class VehicleLookupItem
    {
        public string Extra { get; set; }
        public string Value { get; set; }
        public string Key { get; set; }
    }
}
