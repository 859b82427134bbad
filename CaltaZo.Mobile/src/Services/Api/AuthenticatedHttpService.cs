using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Polly;
using Prism.Ioc;

namespace CaltaZo.Mobile.Services.Api
{
    /// <summary>
    /// Base of the hand-written API services. Requests go through the app's one HttpClient (its
    /// handlers attach the access token) to paths under the API base address, inside RetryPolicy:
    /// by default a 401 refreshes the session through the auth provider and is retried once. A
    /// failed status is first passed to the caller's handler, which may throw its own exception;
    /// otherwise an HttpException with the status is thrown (426 as UpgradeRequiredException).
    /// </summary>
    public abstract class AuthenticatedHttpService
    {
        private readonly IAuthProvider _authProvider;
        private HttpClient _httpClient;

        protected AuthenticatedHttpService(IAuthProvider authProvider, HttpClient httpClient = null)
        {
            _authProvider = authProvider;
            _httpClient = httpClient;
        }

        /// <summary>
        /// Headers sent with every request of this service.
        /// </summary>
        protected IDictionary<string, string> DefaultRequestHeaders { get; } = new Dictionary<string, string>();

        protected virtual AsyncPolicy<HttpResponseMessage> RetryPolicy
        {
            get
            {
                return Polly.Policy.HandleResult<HttpResponseMessage>(r => r.StatusCode == HttpStatusCode.Unauthorized)
                    .RetryAsync(retryCount: 1, onRetryAsync: HandleUnauthorizedResponse);
            }
        }

        /// <summary>
        /// The shared client the app registers; resolved on first use.
        /// </summary>
        private HttpClient HttpClient => _httpClient ?? (_httpClient = App.AppContainer.Resolve<HttpClient>());

        protected virtual Uri GetFullUri(string path)
        {
            return new Uri(HttpClient.BaseAddress ?? AppSettings.BaseApiUri, path);
        }

        protected Task HandleUnauthorizedResponse(DelegateResult<HttpResponseMessage> result, int retryCount)
        {
            var refreshAuthorization = _authProvider.RefreshAuthorizationDelegate;
            return refreshAuthorization != null ? refreshAuthorization() : Task.CompletedTask;
        }

        protected async Task<T> GetAsync<T>(string path, Action<HttpStatusCode, string> handleErrorStatusCode = null, IDictionary<string, string> headers = null)
        {
            return DeserializeJson<T>(await SendAsync(HttpMethod.Get, path, null, handleErrorStatusCode, headers));
        }

        protected async Task<T> PostAsync<T>(string path, object body, Action<HttpStatusCode, string> handleErrorStatusCode = null)
        {
            return DeserializeJson<T>(await SendAsync(HttpMethod.Post, path, body, handleErrorStatusCode, null));
        }

        protected Task PostAsync(string path, object body, Action<HttpStatusCode, string> handleErrorStatusCode = null)
        {
            return SendAsync(HttpMethod.Post, path, body, handleErrorStatusCode, null);
        }

        /// <summary>
        /// An empty text gives default(T).
        /// </summary>
        protected T DeserializeJson<T>(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? default : JsonConvert.DeserializeObject<T>(json);
        }

        private async Task<string> SendAsync(HttpMethod method, string path, object body, Action<HttpStatusCode, string> handleErrorStatusCode,
            IDictionary<string, string> headers)
        {
            // Each attempt builds its own request, so a retry picks up a refreshed token and a
            // changed GetFullUri or DefaultRequestHeaders.
            using (var response = await RetryPolicy.ExecuteAsync(() => HttpClient.SendAsync(CreateRequest(method, path, body, headers))))
            {
                var content = response.Content != null ? await response.Content.ReadAsStringAsync() : null;

                if (!response.IsSuccessStatusCode)
                {
                    handleErrorStatusCode?.Invoke(response.StatusCode, content);

                    if (response.StatusCode == HttpStatusCode.UpgradeRequired)
                    {
                        throw new UpgradeRequiredException(content);
                    }

                    throw new HttpException(response.StatusCode, content);
                }

                return content;
            }
        }

        private HttpRequestMessage CreateRequest(HttpMethod method, string path, object body, IDictionary<string, string> headers)
        {
            var request = new HttpRequestMessage(method, GetFullUri(path));

            foreach (var header in DefaultRequestHeaders)
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            if (headers != null && !ReferenceEquals(headers, DefaultRequestHeaders))
            {
                foreach (var header in headers)
                {
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }

            return request;
        }
    }
}
