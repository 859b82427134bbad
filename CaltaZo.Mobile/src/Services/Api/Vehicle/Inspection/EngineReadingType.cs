/*
 * Which engine reading an inspection records, mileage or running hours, if any.
 */
namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public enum EngineReadingType
    {
        NONE,
        ODOMETER,
        HOURS
    }
}
