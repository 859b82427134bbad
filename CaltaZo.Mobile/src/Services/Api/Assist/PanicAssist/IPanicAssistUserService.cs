/*
 * Manages a user's panic-assistance data in two places. Server calls read and save aura
 * information and get, add or update assistance events. Local storage holds the user's details and
 * callout id and status. GetAndSaveUserInformationFromApi reports success as a bool, and the Has
 * and Is queries return flags about the user.
 */
using CaltaZo.Mobile.LocalStorage;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public interface IPanicAssistUserService
    {
        Task<bool> HasPanicAssistanceLocal();
        Task<bool> IsPanicAssistanceMainMember();
        Task<bool> IsInRenewalPeriod();
        Task<CustomerUpdateResponseSuccess> SaveServerUserAuraInformation(CustomerUpdateRequestObject request);
        Task<UserAuraInfo> GetLocalUserAuraInformation();
        Task<GetPanicAssistanceEventResponse> GetPanicAssistanceEvent(GetPanicAssistanceEventRequest request);
        Task<PanicAssistanceEventResponse> AddPanicAssistanceEvent(AddPanicAssistanceEventRequest request);
        Task<PanicAssistanceEventResponse> UpdatePanicAssistanceEvent(UpdatePanicAssistanceEventRequest request);
        Task<GetUserAuraInformationResponse> GetServerUserAuraInformation(GetUserAuraInformationRequest request);
        /// <summary>
        /// Takes every stored field positionally, including isMainMember and isInRenewalPeriod. Ten
        /// of the fourteen parameters are strings and many sit side by side, so swapping two of
        /// them still compiles. Callers must keep the exact order.
        /// </summary>
        Task SaveUserInfoLocal(long userAuraDetailId, string emailAddress, string name, string surname,
            string gender, string cellphone, string make, string model, string colour, string registrationNumber,
            string authCode, bool isMainMember, long subscriptionId, bool isInRenewalPeriod);
        Task<bool> GetAndSaveUserInformationFromApi();
        Task SavePanicAssistanceCallOutDetails(int CallOutId, string CallOutStatus);

        Task<PanicAssistanceCalloutSession> GetLastPanicAssistanceCallOutDetails();
    }
}
