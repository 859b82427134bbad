/*
 * Area of a vehicle that an assessment section covers.
 */
namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    public enum Group
    {
        Exterior,
        Interior,
        Other,
    }
}
