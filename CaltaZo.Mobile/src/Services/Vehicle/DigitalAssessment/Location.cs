/*
 * Holds a latitude and longitude with an id, sent with section photo uploads.
 */
namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    public class Location
    {
        public int LocationId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
