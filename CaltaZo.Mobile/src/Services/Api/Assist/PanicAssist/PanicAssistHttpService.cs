/*
 * Calls the Panic Assist callout endpoints to create, update, dismiss and comment on incidents and
 * to read their events. Every path is built by the GetFullUri override, which prefixes it with the
 * current entry of a two-item address list. After an Unauthorized response, the retry policy
 * reloads the stored token into the Authorization header and advances that list, so URIs built
 * afterwards on this instance use the second prefix.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using Polly;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class PanicAssistHttpService : AuthenticatedHttpService, IPanicAssistHttpService
    {
        private readonly SecureStorageService _secureStorageService;
        /// <summary>
        /// Shared by all calls on this instance. The constructor places it on the first prefix, and
        /// only the Unauthorized retry handler moves it.
        /// </summary>
        private IEnumerator<string> _addressIterator;

        public PanicAssistHttpService(IAuthProvider authProvider, SecureStorageService secureStorageService) : base(authProvider)
        {
            _secureStorageService = secureStorageService;
            SetupBaseUrls();
        }

        private void SetupBaseUrls()
        {
            _addressIterator = GetUrls().GetEnumerator();
            // An enumerator starts before its first element, so without this MoveNext, Current
            // would not yet hold "panic-api/v2".
            _addressIterator.MoveNext();
        }

        protected override Uri GetFullUri(string path)
        {
            // Example: "callouts/7/events" becomes "panic-api/v2/callouts/7/events/", with a
            // trailing slash, before the base class resolves it.
            return base.GetFullUri(_addressIterator.Current + '/' + path + '/');
        }

        protected override AsyncPolicy<HttpResponseMessage> RetryPolicy
        {
            get
            {
                // Only 401 results trigger the single retry. Other statuses are returned as they
                // are, and this policy does not handle thrown exceptions.
                return Polly.Policy.HandleResult<HttpResponseMessage>(r => r.StatusCode == HttpStatusCode.Unauthorized)
                    .RetryAsync(retryCount: 1, onRetryAsync: PrepareForUnAuthorizedCallouts);
            }
        }

        public async Task<CustomerCalloutSuccessfulResponse> CreateIncident(CustomerCalloutObject customerCalloutObject)
        {
            // The customer id is read from secure storage on every call and inserted into the path
            // as read.
            var userId = await _secureStorageService.GetValue("AuraCustomerId");
            return await PostAsync<CustomerCalloutSuccessfulResponse>($"customers/{userId}/callouts", customerCalloutObject);
        }

        public async Task<LocationUpdateReturnCalloutResponse> UpdateUserLocationAndGetCallout(int calloutId, CalloutLocation calloutLocation)
        {
            return await PostAsync<LocationUpdateReturnCalloutResponse>($"callouts/{calloutId}/updateLocationAndReturnCallout", calloutLocation);
        }

        public async Task<CalloutDismissedResponse> DismissPanicIncident(int calloutId)
        {
            return await PostAsync<CalloutDismissedResponse>($"callouts/{calloutId}/dismiss", new NoParameters());
        }

        public async Task<ICollection<CalloutEvent>> GetCalloutEvents(int calloutId)
        {
            return await GetAsync<ICollection<CalloutEvent>>($"callouts/{calloutId}/events");
        }

        public async Task<EventResponse> AddUserEventToCallout(int calloutId, Comments comment)
        {
            return await PostAsync<EventResponse>($"callouts/{calloutId}/events", comment);
        }

        private async Task PrepareForUnAuthorizedCallouts(DelegateResult<HttpResponseMessage> result, int _)
        {
            await SetAuthorizationToken();
            // Runs after the token refresh. Nothing resets the iterator, so this advance lasts for
            // the rest of the instance's life.
            _addressIterator.MoveNext();
        }

        private async Task SetAuthorizationToken()
        {
            var authorization = await GetUserToken();
            // Overwriting an existing entry keeps a single Authorization value instead of adding a
            // second one.
            if (DefaultRequestHeaders.ContainsKey("Authorization"))
                DefaultRequestHeaders["Authorization"] = authorization;
            else
                DefaultRequestHeaders.Add("Authorization", authorization);
        }

        private async Task<string> GetUserToken()
        {
            return await _secureStorageService.GetValue("AuraUserToken");
        }

        private static IEnumerable<string> GetUrls()
        {
            yield return "panic-api/v2";
            yield return "panic-assist-user";
        }
    }
}
