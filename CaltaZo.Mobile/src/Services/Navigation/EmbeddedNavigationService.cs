/*
 * Prepares what an embedded portal web view needs: a page address under the portal base URL and a
 * cookie container carrying the user's session. GetEmbeddedCookieContainer refreshes the access
 * token when the auth provider reports it expired and stores the new refresh token. It then
 * serializes the user token, with fields specific to the view, into a URL-encoded JSON cookie next
 * to a cookie holding the feature URL.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using CaltaZo.Mobile.Features.EmbeddedView;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.User;

namespace CaltaZo.Mobile.Services.Navigation
{
    public class EmbeddedNavigationService : IEmbeddedNavigationService
    {
        private readonly ITorrelioService _torrelioService;
        private readonly UserService _userService;
        private readonly IAuthProvider _authProvider;
        private readonly AccountService _accountService;
        private readonly SecureStorageService _secureStorageService;

        public EmbeddedNavigationService(ITorrelioService torrelioService, UserService userService, IAuthProvider authProvider,
            AccountService accountService, SecureStorageService secureStorageService)
        {

            _torrelioService = torrelioService;
            _userService = userService;
            _authProvider = authProvider;
            _accountService = accountService;
            _secureStorageService = secureStorageService;
        }
        public Task<string> GetEmbeddedUrl(IEmbeddedWebViewViewModel viewModel)
        {
            // The address is the portal base URL plus a fixed page path.
            var url = AppSettings.PortalBaseUrl + "assets/mobile-index.html";
            return Task.FromResult(url);
        }

        public async Task<CookieContainer> GetEmbeddedCookieContainer(IEmbeddedWebViewViewModel viewModel)
        {
            var platform = Xamarin.Forms.Device.RuntimePlatform;
            // TORRELIO availability overrides the Forms platform name sent to the portal as DeviceType.
            if (_torrelioService.IsTorrelioAvailable())
            {
                platform = "TORRELIO";
            }

            var token = (await _userService.GetCurrentToken());
            // An expiry at or before the local clock time triggers a refresh with the stored auth
            // code and refresh token before the cookie is built.
            if (_authProvider.ExpiryDate <= DateTime.Now)
            {
                var response = await _accountService.LoginRefresh(token.AuthCode, token.RefreshToken, false);
                _authProvider.AccessToken = response?.AccessToken;
                token.AccessToken = response?.AccessToken;
                // The new refresh token is written to secure storage under "RefreshToken". A null
                // refresh response writes null there and null into both access token fields.
                await _secureStorageService.SetValue("RefreshToken", response?.RefreshToken);
            }
            
            // Whether or not a refresh happened, the cookie carries the auth provider's current
            // access token.
            token.AccessToken = _authProvider.AccessToken;
            token.SourceContext = "app";
            token.SourceFeature = viewModel.SourceFeature;
            token.DeviceType = platform;
            token.PortalDriveInCenterPayload = viewModel.PortalSessionPayload;
            var jsonObj = JsonConvert.SerializeObject(token);
            // The JSON is URL-encoded so that characters such as quotes, commas and semicolons can
            // sit in a cookie value.
            jsonObj = HttpUtility.UrlEncode(jsonObj);

            var cookieContainer = new CookieContainer();

            var uri = new Uri(AppSettings.PortalBaseUrl);
            // Both cookies are scoped to the portal host and root path and expire one day after
            // they are created.
            cookieContainer.Add(new Cookie("response", jsonObj, "/", uri.Host) {Expires = DateTime.Now.AddDays(1)});
            cookieContainer.Add(new Cookie("feature", viewModel.FeatureUrl, "/", uri.Host)
                {Expires = DateTime.Now.AddDays(1)});

            return cookieContainer;
        }
    }
}
