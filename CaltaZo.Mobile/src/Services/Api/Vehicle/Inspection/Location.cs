/*
 * A longitude and latitude pair, used for inspection document image positions.
 */
namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public class Location
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
