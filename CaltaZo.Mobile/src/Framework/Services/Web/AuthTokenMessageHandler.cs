/*
 * HttpClient pipeline stage that adds a bearer token from IAuthProvider to outgoing requests
 * before passing each one to the next handler.
 */
using CaltaZo.Mobile.Services.Api;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Services.Web
{
    public class AuthTokenMessageHandler : DelegatingHandler
    {
        readonly IAuthProvider _authProvider;

        public AuthTokenMessageHandler(IAuthProvider authProvider)
        {
            _authProvider = authProvider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {

            // Only requests to the configured API host get the token, so calls to other hosts
            // never carry it. An empty token leaves the request without an Authorization header.
            if (AppSettings.BaseApiUri.Host.Equals(request.RequestUri.Host))
            {
                var accessToken = _authProvider.AccessToken;
                if (!string.IsNullOrEmpty(accessToken))
                {
                    request.Headers.Authorization = AuthenticationHeaderValue.Parse($"Bearer {accessToken}");
                }
            }

            return await base.SendAsync(request, cancellationToken);
        }
    }
}
