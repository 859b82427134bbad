/*
 * Hosts portal pages in a web view as a base page for feature-specific pages, and keeps the user
 * signed in when the portal redirects to its login page. The constructor wires the web view's
 * navigation events and sets a top margin. The Navigating handler hands hosts outside the
 * supported list to the device and cancels them. When it sees the login URL, it refreshes the
 * token, completes login, and runs injected JavaScript that fills session storage and redirects to
 * the feature URL. The Navigated handler reports the loaded feature page or errors to the view
 * model taken from BindingContext, and skips one event after a tel: or mailto: hand-off through a
 * shared flag.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CaltaZo.Mobile.Effects;
using CaltaZo.Mobile.Exceptions;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.EmbeddedView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseEmbeddedView : ContentPage
    {
        #region fields + properties

        private readonly UserService _userService;
        private readonly AccountService _accountService;
        private readonly IAuthProvider _authProvider;
        private readonly ILocalAppSettings _appSettings;
        private readonly SecureStorageService _secureStorageService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ITorrelioService _torrelioService;
        /// <summary>
        /// Taken from BindingContext in OnAppearing and again at each handled navigation; every
        /// other member reads the view model from here.
        /// </summary>
        private IEmbeddedWebViewViewModel? _viewModel;
        /// <summary>
        /// Set by the Navigating handler for tel: and mailto: links so that the next Navigated
        /// event is ignored once and the flag is cleared.
        /// </summary>
        private bool _isTelOrMailNavigation = false;

        #endregion fields + properties

        #region constructors + destructors

        protected BaseEmbeddedView(UserService userService, AccountService accountService, IAuthProvider authProvider,
            ILocalAppSettings appSettings, SecureStorageService secureStorageService, IAnalyticsService analyticsService, ITorrelioService torrelioService)
        {
            _userService = userService;
            _accountService = accountService;
            _authProvider = authProvider;
            _appSettings = appSettings;
            _secureStorageService = secureStorageService;
            _analyticsService = analyticsService;
            _torrelioService = torrelioService;

            // EmbeddedWebView and BaseGridView are created by InitializeComponent, so the handlers
            // and margin below must come after it.
            InitializeComponent();

            // Top margin is 20 units, or 45 on notched devices, and is applied to BaseGridView at
            // the end of the constructor.
            var thickness = new Thickness(0, 20, 0, 0);

            if (DeviceHelper.DeviceHasNotch())
            {
                thickness = new Thickness(0, 45, 0, 0);
            }

            EmbeddedWebView.Navigating += WebViewOnNavigating;
            EmbeddedWebView.Navigated += WebViewOnNavigated;
            EmbeddedWebView.Effects.Add(new WebViewLinkEffect());

            BaseGridView.Margin = thickness;
        }

        #endregion constructors + destructors

        #region Overrides

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Cookies from the bound view model are copied onto the web view before it loads
            // anything.
            _viewModel = BindingContext as IEmbeddedWebViewViewModel;
            EmbeddedWebView.Cookies = _viewModel.Cookies;
        }

        #endregion

        #region abstract functions

        protected virtual async void WebViewOnNavigating(object? sender, WebNavigatingEventArgs e)
        {
            try
            {
                // Events whose NavigationEvent holds the enum's default value are ignored without
                // touching the view model.
                if (e.NavigationEvent == default(WebNavigationEvent))
                    return;

                _viewModel = BindingContext as IEmbeddedWebViewViewModel;
                EmbeddedWebView.Cookies = _viewModel.Cookies;

                // Only the host is compared, so any path on a listed host counts as supported; a
                // URL that Uri cannot parse throws and ends in the catch block.
                if (!await IsSupportedUri(new Uri(e.Url)))
                {
                    if (e.Url.StartsWith("tel:") || e.Url.StartsWith("mailto:"))
                    {
                        _isTelOrMailNavigation = true;
                    }
                    // Send to device and cancel. Cancel is set before the await, because the web view
                    // goes on with the navigation once this handler returns to it, so a host outside
                    // the supported list never loads inside the app.
                    e.Cancel = true;
                    // The device opens the URI with whatever app handles its scheme.
                    await Launcher.OpenAsync(new Uri(e.Url));
                    return;
                }

                // Handle the portal redirecting to its login page
                if (e.Url.Equals(AppSettings.PortalBaseUrl + "login"))
                {
                    // Refresh access token
                    var refreshToken = await _secureStorageService.GetValue("RefreshToken");
                    // The stored refresh token is exchanged together with the app's auth code; the
                    // response feeds the auth provider, login completion and session storage.
                    var tokenResponse = await _accountService.LoginRefresh(_appSettings.AuthCode, refreshToken, false);

                    // Assign the refreshed access token to auth provider as it's used by webview via _authProvider.AccessToken
                    _authProvider.AccessToken = tokenResponse.AccessToken;

                    // Complete login
                    await _userService.CompleteLogin(tokenResponse);

                    // Prime session storage (run js) so that session storage is primed with tokens feature needs
                    await PrimeSessionStorage(tokenResponse);
                }
            }
            catch (Exception exception)
            {
                // Any failure in launching, refreshing or priming is logged and passed to the view
                // model's ErrorCommand rather than escaping the async void handler.
                Log.Error(exception, "Unable to open or authenticate on portal embedded page");

                await _viewModel.ErrorCommand.ExecuteAsync(exception);
            }
        }

        protected virtual async void WebViewOnNavigated(object? sender, WebNavigatedEventArgs e)
        {
            if (_isTelOrMailNavigation)
            {
                _isTelOrMailNavigation = false;
                return;
            }

            if (e.Result == WebNavigationResult.Success)
            {
                // Contains is used, so a loaded URL with a query string after the feature path
                // still triggers the page-loaded command.
                if (e.Url.Contains(AppSettings.PortalBaseUrl + _viewModel.FeatureUrl))
                {
                    await _viewModel.PageLoadedCommand.ExecuteAsync(null);
                }
                // A page that finished loading on an unsupported host is backed out of.
                if (!await IsSupportedUri(new Uri(e.Url)))
                {
                    ((WebView) sender).GoBack();
                }
            }
            else
            {
                // A failed load is wrapped with its URL so that the error command receives both.
                var exception = new EmbeddedViewNavigationException("Could not navigate to embedded Portal", e.Url);
                Log.Error(exception,"Failed to navigate to portal embedded page {Url}", e.Url);
                await _viewModel.ErrorCommand.ExecuteAsync(exception);
            }
        }

        /// <summary>
        /// Builds one script that clears session storage and writes every public TokenResponse
        /// property. It then adds the fixed status, source and device items, the analytics
        /// navigation source, the optional payload, the redirect to the feature URL and any
        /// subclass items, and runs it all in a single evaluation.
        /// </summary>
        protected async Task PrimeSessionStorage(TokenResponse tokenResponse)
        {
            var javaScriptBuilder = new StringBuilder();

            // Clear session storage first
            javaScriptBuilder.Append("window.sessionStorage.clear();");

            // Set the token response items
            foreach (var propertyInfo in typeof(TokenResponse).GetProperties())
            {
                // Keys are camel-cased property names, for example AccessToken becomes
                // accessToken; a null value is written as an empty string.
                javaScriptBuilder.Append(
                    $"window.sessionStorage.setItem(\"{FirstCharToLower(propertyInfo.Name)}\",\"{EscapeJavaScriptString(Convert.ToString(propertyInfo.DeclaringType?.GetProperty(propertyInfo.Name)?.GetValue(tokenResponse)))}\");");
            }

            // Hardcode values for login status, source feature, context and device info
            javaScriptBuilder.Append("window.sessionStorage.setItem('isLoggedIn',true);");
            javaScriptBuilder.Append("window.sessionStorage.setItem('sourceFeature','" + EscapeJavaScriptString(_viewModel.SourceFeature) + "');");
            javaScriptBuilder.Append("window.sessionStorage.setItem('sourceContext','app');");

            var deviceType = Device.RuntimePlatform;
            // deviceType is replaced by the literal TORRELIO when that service reports itself
            // available.
            if (_torrelioService.IsTorrelioAvailable())
            {
                deviceType = "TORRELIO";
            }

            // deviceType is either Device.RuntimePlatform or the literal "TORRELIO", so it is not
            // escaped.
            javaScriptBuilder.Append("window.sessionStorage.setItem('deviceType','" + deviceType + "');");

            // Only the combined analytics service adds items to the script; other analytics
            // services add nothing.
            if (_analyticsService is CombinedAnalyticsService combinedAnalyticsService)
            {
                combinedAnalyticsService.SetNavigationSourceOnSessionStorage(javaScriptBuilder);
            }

            // Check if we should set portalDriveInCenterPayload
            if (!string.IsNullOrEmpty(_viewModel.PortalSessionPayload))
            {
                javaScriptBuilder.Append("window.sessionStorage.setItem('portalDriveInCenterPayload','" + EscapeJavaScriptString(_viewModel.PortalSessionPayload) + "');");
            }

            // Set UTM - utm_source=outapp&utm_medium=app
            javaScriptBuilder.Append("window.location.href='" + AppSettings.PortalBaseUrl + _viewModel.FeatureUrl + "?utm_source=outapp&utm_medium=app';");

            // Subclass items are appended after the window.location.href assignment in the same
            // script.
            AddAdditionalSessionStorageItems(javaScriptBuilder);

            var javaScript = javaScriptBuilder.ToString();

            await EmbeddedWebView.EvaluateJavaScriptAsync(javaScript);
        }

        protected virtual void AddAdditionalSessionStorageItems(StringBuilder javaScriptBuilder)
        {}

        /// <summary>
        /// Input must be non-empty, since First throws on an empty string; "AccessToken" returns
        /// "accessToken".
        /// </summary>
        protected string FirstCharToLower(string input)
        {
            var firstChar = input.First();
            return firstChar.ToString().ToLower() + input.Substring(1);
        }

        private static string EscapeJavaScriptString(string? value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            // Backslashes are doubled first so that the backslashes added by later replacements
            // are not doubled again; for example it's becomes it\'s.
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"")
                .Replace("\r", "\\r").Replace("\n", "\\n");
        }

        #endregion abstract functions

        #region View Event Handlers

        /// <summary>
        /// Returning true consumes the hardware back press; the close command is started but not
        /// awaited.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            _viewModel.CloseButtonTappedCommand.ExecuteAsync(null);
            return true;
        }

        protected virtual Task<bool> IsSupportedUri(Uri uri)
        {
            // The result is wrapped in a Task so that overriding pages can decide support
            // asynchronously; the host must match an entry's host exactly.
            return Task.FromResult(AppSettings.SupportedSubDomains.AppSupportedSubDomains.Select(x => x.Host).Contains(uri.Host));
        }

        #endregion View Event Handlers
    }
}
