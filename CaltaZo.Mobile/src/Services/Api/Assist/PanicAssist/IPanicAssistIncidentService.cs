/*
 * Higher-level incident API that creates, polls, updates the location of, resumes and dismisses a
 * callout.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public interface IPanicAssistIncidentService
    {
        Task<LocationUpdateReturnCalloutResponse> UpdateUserLocation(int id, double latitude, double longitude, double accuracy);
        /// <summary>
        /// The default incidentType of 2 equals Types.Test, so a call with no arguments asks for a
        /// test incident.
        /// </summary>
        Task<CustomerCalloutSuccessfulResponse> CreateIncident(int incidentType = 2, int responseType = 1);
        Task<LocationUpdateReturnCalloutResponse> GetIncidentUpdate(int id);
        void ResumeSession(int sessionId);
        bool GetActiveSession();
        Task<CalloutDismissedResponse> DismissIncident();
    }
}
