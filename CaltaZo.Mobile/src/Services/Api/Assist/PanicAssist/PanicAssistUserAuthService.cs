/*
 * Obtains the signed-in user's Aura customer id, access token and medical-aid flag, and keeps them
 * in secure storage. AuthAuraUserAndStoreToken first checks the stored customer id against the
 * server and clears all three values on a mismatch. It then skips work when a token and an id are
 * still stored, and otherwise looks up the customer by the app's auth code and requests a callout
 * token for that id.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Exceptions;
using CaltaZo.Mobile.Services.Settings;
using Serilog;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class PanicAssistUserAuthService : AuthenticatedHttpService
    {
        private readonly ILocalAppSettings _localAppSettings;
        private readonly SecureStorageService _secureStorageService;

        public PanicAssistUserAuthService(IAuthProvider authProvider, ILocalAppSettings localAppSettings,
            SecureStorageService secureStorageService) : base(authProvider)
        {
            _localAppSettings = localAppSettings;
            _secureStorageService = secureStorageService;
        }

        /// <summary>
        /// A 404 during the check in EnsureCustomerIdCorrect is not caught here and reaches the
        /// caller as AuraUserNotFoundException.
        /// </summary>
        public async Task AuthAuraUserAndStoreToken()
        {
            await EnsureCustomerIdCorrect();

            var storageToken = await GetAuraUserToken();
            var customerId = (await GetAuraCustomerId());


            // Both values must be present to skip; a token without an id, or the reverse, triggers
            // a fresh authentication that overwrites all three keys.
            if (!string.IsNullOrEmpty(storageToken) && !string.IsNullOrEmpty(customerId))
            {
                return;
            }

            // A null result, when the customer is not found, leaves nothing stored.
            var auraUserDetails = await AuthAuraUser();

            if (auraUserDetails == null)
            {
                return;
            }

            // Secure storage holds strings, so the id and the flag are converted with ToString.
            await _secureStorageService.SetValue("AuraCustomerId", auraUserDetails.CustomerId.ToString());
            await _secureStorageService.SetValue("AuraUserToken", auraUserDetails.AccessToken);
            await _secureStorageService.SetValue("AuraUserHasMedicalAidDetails",
                auraUserDetails.HasMedicalAidDetails.ToString());
        }

        /// <summary>
        /// Does nothing when no customer id is stored or the server returns null; the removals
        /// happen only on a mismatch.
        /// </summary>
        private async Task EnsureCustomerIdCorrect()
        {
            var customerId = await GetAuraCustomerId();

            if (string.IsNullOrEmpty(customerId))
            {
                return;
            }

            var request = new GetAuraUserCustomerIdRequest
            {
                AuthCode = new Guid(_localAppSettings.AuthCode),
            };

            var response = await GetAuraUserCustomerInfo(request);

            if (response == null)
            {
                return;
            }

            // Compared as strings: a stored "1234" matches a server id of 1234, and anything else
            // removes the token, id and flag so the caller authenticates again.
            if (!customerId.Equals(response.CustomerId.ToString()))
            {
                _secureStorageService.RemoveValue("AuraCustomerId");
                _secureStorageService.RemoveValue("AuraUserToken");
                _secureStorageService.RemoveValue("AuraUserHasMedicalAidDetails");
            }
        }

        private async Task<string> GetAuraUserToken()
        {
            return await _secureStorageService.GetValue("AuraUserToken");
        }

        private async Task<string> GetAuraCustomerId()
        {
            return await _secureStorageService.GetValue("AuraCustomerId");
        }

        /// <summary>
        /// Makes two requests in order: the customer lookup by auth code, then the token request
        /// for that customer id. Only AuraUserNotFoundException turns into null; an auth code that
        /// is not a GUID or a failed token request throws.
        /// </summary>
        public async virtual Task<AuraClientTokenDetails> AuthAuraUser()
        {
            try
            {
                var request = new GetAuraUserCustomerIdRequest
                {
                    AuthCode = new Guid(_localAppSettings.AuthCode),
                };

                var customerInfo = await GetAuraUserCustomerInfo(request);

                if (customerInfo == null)
                {
                    return null;
                }

                // The token request carries the customer id converted to a double.
                var authTokenRequest = new CalloutClientTokenRequest
                {
                    CustomerId = (double) customerInfo.CustomerId,
                };

                var authTokenResponse = await AuthAndGetAuraUserToken(authTokenRequest);

                return new AuraClientTokenDetails
                {
                    CustomerId = customerInfo.CustomerId,
                    AccessToken = authTokenResponse.AccessToken,
                    HasMedicalAidDetails = customerInfo.HasMedicalAidDetails
                };
            }
            catch (AuraUserNotFoundException e)
            {
                Log.Warning(e, "Unable to find customer id for user");
                return null;
            }
        }

        public async virtual Task<GetAuraUserCustomerInfoResponse> GetAuraUserCustomerInfo(
            GetAuraUserCustomerIdRequest request)
        {
            // The status callback maps a 404 to AuraUserNotFoundException, the case AuthAuraUser
            // turns into a null result.
            return await PostAsync<GetAuraUserCustomerInfoResponse>("panic-assist-user/get-customer-info", request,
                (statusCode, body) =>
                {
                    if (statusCode == HttpStatusCode.NotFound)
                    {
                        throw new AuraUserNotFoundException();
                    }
                });
        }

        public async virtual Task<CalloutClientTokenResponse> AuthAndGetAuraUserToken(
            CalloutClientTokenRequest request)
        {
            return await PostAsync<CalloutClientTokenResponse>("panic-api/v2/oauth/calloutToken", request);
        }
    }
}
