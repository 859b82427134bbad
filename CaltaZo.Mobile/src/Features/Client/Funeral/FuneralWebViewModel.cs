/*
 * Backs the funeral quote web page. It builds the start URL from the app settings, and through
 * EvaluateUrl it decides what each navigated URL does. Phone links are dialled, PDF and legal
 * links open in the device browser, and the success redirect refreshes policy data and returns to
 * the root page. SetUserDetailsScript supplies the JavaScript call the page uses to prefill the
 * user's name and number.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.User;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.Client.Funeral
{
    public class FuneralWebViewModel: BaseViewModel, IInitialize
    {
        /// <summary>
        /// This query string is appended to the configured funeral URL each time SetUrl runs.
        /// </summary>
        private const string QueryString = "?source=MOBILE_QUOTE";
        private readonly INavigationService _navigationService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;

        public ICommand EvaluateUrlCommand { get; }
        public ICommand ReloadCommand { get; }
        
        public FuneralWebViewModel(
            IAnalyticsService analyticsService,
            UserService userService, 
            PolicyService policyService,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _eventAggregator = eventAggregator;
            _analyticsService = analyticsService;
            _userService = userService;
            _policyService = policyService;
            
            EvaluateUrlCommand = new AsyncCommand<string>(EvaluateUrl);
            ReloadCommand = new AsyncCommand(Reload);

            // These settings must be read before SetUrl, because SetUrl builds the URL from
            // _funeralUrl.
            _funeralUrl = AppSettings.FuneralUrl;
            _successUrl = AppSettings.FuneralSuccessRedirect;
            SetUrl();
        }
        
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Funeral Web View Shown", "Funeral");
        }
        
        private void SetUrl()
        {
            // The field is assigned directly and the change is raised by hand, so the bound web
            // view reloads even when the URL is unchanged. SetProperty would skip the notification
            // when the value is equal, which is why Reload works.
            _url = _funeralUrl + QueryString;
            RaisePropertyChanged(nameof(URL));
        }
        
        private string _url;
        public string URL
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }
        
        /// <summary>
        /// Produces a call such as window.personalData("Ann","Lee","0821234567"). Any null value,
        /// including a null user service, is interpolated as an empty string.
        /// </summary>
        public string SetUserDetailsScript => $"window.personalData(\"{_userService?.FirstName}\",\"{_userService?.Surname}\",\"{_userService?.MobileNumber}\");";
        
        public bool OpenInDeviceBrowser(string url)
        {
            // Matches anywhere in the URL, ignoring case, so a query parameter containing "legal"
            // also sends the URL to the device browser.
            return url.ToUpperInvariant().Contains(".PDF") ||
                   url.ToUpperInvariant().Contains("LEGAL") ||
                   url.ToUpperInvariant().Contains("DISCLAIMER") ||
                   url.ToUpperInvariant().Contains("PRIVACY-POLICY");
        }

        private readonly string _funeralUrl;
        private readonly string _successUrl;

        private async Task EvaluateUrl(string url)
        {
            // The first four characters are compared ignoring case, so both "tel:" and "TEL:"
            // links are dialled.
            if (url.Substring(0, 4).ToUpperInvariant() == "TEL:")
            { 
                // The rest after the scheme is rebuilt into a lowercase tel URI, so "TEL:0123"
                // becomes "tel:0123".
                var phonenumber = url.Substring(4, (url.Length-4));
                await Launcher.OpenAsync(new System.Uri($"tel:{phonenumber}"));
            }
            
            // The early return means a URL opened externally is never checked against the success
            // redirect.
            if (OpenInDeviceBrowser(url))
            {
                await Launcher.OpenAsync(new System.Uri(url));
                return;
            }
            // On the success redirect, policy information is refreshed before returning to the
            // root page, so the new policy is loaded when that page appears.
            if (url.ToUpperInvariant().Contains(_successUrl.ToUpperInvariant()))
            {
                _analyticsService.TrackEvent("Funeral Web Flow Completed");
                await _policyService.RefreshPolicyInformation();
                await _navigationService.GoBackToRootAsync();
            }
        }
        
        private async Task Reload()
        {
            // The loading indicator covers the URL reset that makes the web view load the start
            // page again.
            await ShowLoading("Reloading...");
            SetUrl();
            await HideLoading();
        }
    }
}
