/*
 * HTTP calls for a panic-assist callout. CreateIncident returns the response for a new callout.
 * Each of the other four methods takes an integer callout id to update the location, dismiss the
 * callout, add a comment event or list its events.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public interface IPanicAssistHttpService
    {
        Task<CustomerCalloutSuccessfulResponse> CreateIncident(CustomerCalloutObject customerCalloutObject);
        Task<LocationUpdateReturnCalloutResponse> UpdateUserLocationAndGetCallout(int calloutId, CalloutLocation calloutLocation);
        Task<CalloutDismissedResponse> DismissPanicIncident(int calloutId);
        Task<EventResponse> AddUserEventToCallout(int calloutId, Comments comment);
        Task<ICollection<CalloutEvent>> GetCalloutEvents(int calloutId);
    }
}
