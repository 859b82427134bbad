using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.LocalStorage;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Exceptions;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels;
using CaltaZo.Mobile.Services.Database;
using CaltaZo.Mobile.Services.Settings;
using Serilog;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    /// <summary>
    /// The user's panic-assist details: "Server" methods call the API, "Local" methods read and
    /// write the copy kept in the local database, and the callout session is kept there too so an
    /// interrupted callout can be resumed.
    /// </summary>
    public class PanicAssistUserService : AuthenticatedHttpService, IPanicAssistUserService
    {
        private readonly IDatabaseService _databaseService;
        private readonly ILocalAppSettings _localAppSettings;

        public PanicAssistUserService(IAuthProvider authProvider, IDatabaseService databaseService, ILocalAppSettings localAppSettings,
            HttpClient httpClient = null)
            : base(authProvider, httpClient)
        {
            _databaseService = databaseService;
            _localAppSettings = localAppSettings;
        }

        public async Task<bool> HasPanicAssistanceLocal()
        {
            var userAuraInfo = await GetLocalUserAuraInformation();
            return userAuraInfo?.IsActive == true;
        }

        public async Task<bool> IsPanicAssistanceMainMember()
        {
            var userAuraInfo = await GetLocalUserAuraInformation();
            return userAuraInfo?.IsMainMember == true;
        }

        public async Task<bool> IsInRenewalPeriod()
        {
            var userAuraInfo = await GetLocalUserAuraInformation();
            return userAuraInfo?.IsInRenewalPeriod == true;
        }

        public Task<CustomerUpdateResponseSuccess> SaveServerUserAuraInformation(CustomerUpdateRequestObject request)
        {
            return PostAsync<CustomerUpdateResponseSuccess>("panic-assist-user/update-customer-info", request);
        }

        /// <summary>
        /// Null when no details are stored, e.g. for a user without panic assist.
        /// </summary>
        public async Task<UserAuraInfo> GetLocalUserAuraInformation()
        {
            return (await _databaseService.GetAll<UserAuraInfo>()).FirstOrDefault();
        }

        public Task<GetPanicAssistanceEventResponse> GetPanicAssistanceEvent(GetPanicAssistanceEventRequest request)
        {
            return PostAsync<GetPanicAssistanceEventResponse>("panic-assist-user/get-event", request);
        }

        public Task<PanicAssistanceEventResponse> AddPanicAssistanceEvent(AddPanicAssistanceEventRequest request)
        {
            return PostAsync<PanicAssistanceEventResponse>("panic-assist-user/add-event", request);
        }

        public Task<PanicAssistanceEventResponse> UpdatePanicAssistanceEvent(UpdatePanicAssistanceEventRequest request)
        {
            return PostAsync<PanicAssistanceEventResponse>("panic-assist-user/update-event", request);
        }

        public Task<GetUserAuraInformationResponse> GetServerUserAuraInformation(GetUserAuraInformationRequest request)
        {
            return PostAsync<GetUserAuraInformationResponse>("panic-assist-user/get-user-info", request);
        }

        /// <summary>
        /// Keeps one row: the details replace whatever was stored before.
        /// </summary>
        public async Task SaveUserInfoLocal(long userAuraDetailId, string emailAddress, string name, string surname,
            string gender, string cellphone, string make, string model, string colour, string registrationNumber,
            string authCode, bool isMainMember, long subscriptionId, bool isInRenewalPeriod)
        {
            await _databaseService.DeleteAll<UserAuraInfo>();
            await _databaseService.Insert(new UserAuraInfo
            {
                UserAuraDetailId = userAuraDetailId,
                IsActive = true,
                EmailAddress = emailAddress,
                Name = name,
                Surname = surname,
                Gender = gender,
                Cellphone = cellphone,
                VehicleMake = make,
                VehicleModel = model,
                VehicleColor = colour,
                VehicleRegistration = registrationNumber,
                AuthCode = authCode,
                IsMainMember = isMainMember,
                SubscriptionId = subscriptionId,
                IsInRenewalPeriod = isInRenewalPeriod
            });
        }

        /// <summary>
        /// Runs at every login. The server's details for the signed-in user are stored locally
        /// when the user has panic assist; otherwise (404, or no details) the local copy is removed.
        /// Failures are logged and reported as false so that login goes on.
        /// </summary>
        public async Task<bool> GetAndSaveUserInformationFromApi()
        {
            try
            {
                GetUserAuraInformationResponse response = null;

                try
                {
                    response = await PostAsync<GetUserAuraInformationResponse>("panic-assist-user/get-user-info",
                        new GetUserAuraInformationRequest { AuthCode = _localAppSettings.AuthCode },
                        (statusCode, body) =>
                        {
                            // A 404 means the user has no panic assist.
                            if (statusCode == HttpStatusCode.NotFound)
                            {
                                throw new AuraUserNotFoundException();
                            }
                        });
                }
                catch (AuraUserNotFoundException)
                {
                }

                var user = response?.IsSuccessful == true ? response.UserAuraObject : null;

                if (user == null)
                {
                    await _databaseService.DeleteAll<UserAuraInfo>();
                    return false;
                }

                await SaveUserInfoLocal(user.UserAuraDetailId, user.EmailAddress, user.Name, user.Surname, user.Gender,
                    user.Cellphone, user.VehicleMake, user.VehicleModel, user.VehicleColor, user.VehicleRegistration,
                    user.AuthCode ?? _localAppSettings.AuthCode, user.IsMainMember, user.SubscriptionId, user.IsInRenewalPeriod);

                return true;
            }
            catch (Exception e)
            {
                Log.Error(e, "Could not get and save the user's panic assist information");
                return false;
            }
        }

        /// <summary>
        /// Keeps one row: the callout's id and status, stamped now.
        /// </summary>
        public async Task SavePanicAssistanceCallOutDetails(int CallOutId, string CallOutStatus)
        {
            await _databaseService.DeleteAll<PanicAssistanceCalloutSession>();
            await _databaseService.Insert(new PanicAssistanceCalloutSession
            {
                Id = CallOutId,
                Status = CallOutStatus,
                LastUpdated = DateTime.Now
            });
        }

        public async Task<PanicAssistanceCalloutSession> GetLastPanicAssistanceCallOutDetails()
        {
            return (await _databaseService.GetAll<PanicAssistanceCalloutSession>())
                .OrderByDescending(session => session.LastUpdated)
                .FirstOrDefault();
        }
    }
}
