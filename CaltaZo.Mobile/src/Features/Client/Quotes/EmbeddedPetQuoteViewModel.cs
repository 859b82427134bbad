/*
 * Supplies the start URL, an injected script and link handling for the embedded pet quote web
 * page. The start URL is the configured pet address plus a fixed source query string. It is set in
 * the constructor and again on reload, and each time it raises URL change so the bound web view
 * picks it up. The view hands each navigation URL to EvaluateUrlCommand. That command launches
 * tel: links and links with certain markers outside the app. On reaching the configured success
 * URL, it refreshes authorization, publishes a notifications update and returns to the root page.
 * SetUserDetailsScript builds the JavaScript call that passes user fields into the page.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using static CaltaZo.Mobile.Framework.NavigationServiceExtensions;

namespace CaltaZo.Mobile.Features.Client.Quotes
{
    public class EmbeddedPetQuoteViewModel : BaseViewModel, IInitialize
    {
        /// <summary>
        /// SetUrl appends this to every load, so a base address B becomes B?source=MOBILE_QUOTE.
        /// </summary>
        private const string QueryString = "?source=MOBILE_QUOTE";

        private readonly INavigationService _navigationService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IAuthProvider _authProvider;
        private readonly PolicyService _policyService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;
        private string _url;
        /// <summary>
        /// Protected together with SetUrl, so a derived class can change the base address and
        /// rebuild URL from it.
        /// </summary>
        protected string _petUrl;
        /// <summary>
        /// EvaluateUrl compares against this case-insensitively, with or without one trailing
        /// slash, to detect the end of the flow.
        /// </summary>
        private readonly string _successUrl;

        public ICommand EvaluateUrlCommand { get; }
        public ICommand ReloadCommand { get; }


        public EmbeddedPetQuoteViewModel(IAnalyticsService analyticsService,
                                            UserService userService,
                                            ILocalAppSettings localAppSettings,
                                            PolicyService policyService,
                                            INavigationService navigationService,
                                            IPopupNavigation popupNavigation,
                                            IEventAggregator eventAggregator,
                                            IAuthProvider authProvider) : base(popupNavigation)
        {

            _navigationService = navigationService;
            _eventAggregator = eventAggregator;
            _authProvider = authProvider;
            _policyService = policyService;
            _analyticsService = analyticsService;
            _userService = userService;
            _localAppSettings = localAppSettings;

            EvaluateUrlCommand = new AsyncCommand<string>(EvaluateUrl);
            ReloadCommand = new AsyncCommand(Reload);

            _petUrl = AppSettings.PetUrl;
            _successUrl = AppSettings.PetSuccessRedirect;
            SetUrl();

        }

        public virtual void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Pet Web View Shown", "Pet");

        }

        protected void SetUrl()
        {
            // Always rebuilt from the base, so a value assigned through the URL setter is replaced
            // on the next reload.
            _url = _petUrl + QueryString;

            // Raised explicitly because _url is assigned directly rather than through SetProperty,
            // so bindings are notified on every call even when the text is unchanged.
            RaisePropertyChanged(nameof(URL));
        }

        public string URL
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }

        public string SetUserDetailsScript
        {
            get
            {
                var builder = new StringBuilder();
                builder.Append("window.petPersonalData(");
                // The order is fixed: title, first name, surname, mobile number, username, ID
                // number; a null service or null value becomes undefined in that position.
                var args = new[] { _userService?.Title,_userService?.FirstName,_userService?.Surname, _userService?.MobileNumber, _localAppSettings?.Username, _userService?.IDNumber };
                // Example: a null title and first name a'b give undefined,'a\'b',... inside the
                // call parentheses.
                var val = string.Join(",", args.Select(ValueOrUndefined));
                builder.Append(val);
                builder.AppendLine(");");

                // Only a CombinedAnalyticsService appends further script lines; with any other
                // analytics service the script is just the data call.
                if (_analyticsService is CombinedAnalyticsService analyticsService)
                {
                    analyticsService.SetNavigationSourceOnSessionStorage(builder);
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Backslashes are escaped first so that the backslashes added for quotes and line breaks
        /// are not doubled; the result stays one single-quoted JavaScript literal.
        /// </summary>
        private static string ValueOrUndefined(object value)
        {
            if (value == null)
            {
                return "undefined";
            }

            var text = value.ToString()
                .Replace("\\", "\\\\")
                .Replace("'", "\\'")
                .Replace("\r", "\\r")
                .Replace("\n", "\\n");
            return $"'{text}'";
        }

        /// <summary>
        /// Checks, case-insensitively, whether any of five markers appears anywhere in the URL,
        /// including its query; true sends the link to the device browser.
        /// </summary>
        public bool OpenInDeviceBrowser(string url)
        {
            if (url.ToUpperInvariant().Contains(".PDF") || url.ToUpperInvariant().Contains("LEGAL") || url.ToUpperInvariant().Contains("DISCLAIMER") || url.ToUpperInvariant().Contains("PRIVACY-POLICY") || url.ToUpperInvariant().Contains("PET-BENEFIT-COMPARISON"))
            {
                return true;
            }
            return false;
        }

        private async Task EvaluateUrl(string url)
        {
            // Only the first four characters, compared ignoring case, decide the tel: case; the
            // number after the prefix is relaunched under a lowercase scheme.
            if (url.Substring(0, 4).ToUpperInvariant() == "TEL:")
            {
                //The thought here is that if we do not add the tel scheme to call the number, it will present us with an invalid url error message.
                var phoneNumber = url.Substring(4, url.Length - 4);
                await Launcher.OpenAsync(new Uri($"tel:{phoneNumber}"));
            }

            // Checked independently of the tel: branch above, so a tel: URL that also contains a
            // marker is launched twice.
            if (OpenInDeviceBrowser(url))
            {
                await Launcher.OpenAsync(new Uri(url));
            }
            else if (url.ToUpperInvariant().Equals(_successUrl.ToUpperInvariant()) || url.ToUpperInvariant().Equals($"{_successUrl.ToUpperInvariant()}/"))
            {
                // With success URL B, both b and B/ match, but B?x=1 does not, so only the exact
                // end page finishes the flow.
                try
                {
                    await ShowLoading();
                    _analyticsService.TrackEvent("Pet Web Flow Completed");
                    // A failure in the authorization refresh or the event publish is only logged,
                    // and the finally block still takes the user out of the flow.
                    await _authProvider.RefreshAuthorizationDelegate.Invoke();
                    _eventAggregator.GetEvent<UpdateUserNotificationsEvent>().Publish();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to update users policy information, after pet quote.");
                }
                finally
                {
                    // Runs whether or not the refresh succeeded, navigating to the root page
                    // before hiding the loading indicator.
                    await _navigationService.NavigateAsync(MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                    await HideLoading();
                }
            }
        }

        private async Task Reload()
        {
            // Resets URL to the base start address, discarding wherever the user had navigated
            // inside the page.
            await ShowLoading("Reloading...");
            SetUrl();
            await HideLoading();
        }
    }
}
