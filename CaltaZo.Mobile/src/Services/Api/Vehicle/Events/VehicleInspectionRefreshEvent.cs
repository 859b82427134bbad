/*
 * Prism event that VehicleService publishes with freshly fetched inspection details.
 */
using CaltaZo.Mobile.Services.Api.Vehicle.Inspection;
using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Events
{
    public class VehicleInspectionRefreshEvent : PubSubEvent<VehicleInspectionInformation>
    {
    }
}
