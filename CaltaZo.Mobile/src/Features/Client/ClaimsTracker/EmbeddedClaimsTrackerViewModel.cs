/*
 * View model for a page that shows claims tracker web content inside the app. InitializeAsync
 * reads the navigation parameters and falls back to the claims tracker feature when either key
 * value is missing. It then shows a loading indicator and passes this object to the embedded
 * navigation service to get the URL and cookie container. The indicator is hidden when the page
 * reports it has loaded or when an error is shown. Closing restores the navigation bar and
 * navigates back.
 */
using CaltaZo.Mobile.Features.EmbeddedView;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Navigation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Net;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.Base;


namespace CaltaZo.Mobile.Features.Client.ClaimsTracker
{
    public class EmbeddedClaimsTrackerViewModel : BaseViewModel, IInitializeAsync, INavigationAware, IEmbeddedWebViewViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IEmbeddedNavigationService _embeddedNavigationService;
        /// <summary>
        /// Decides in GoBack whether back navigation is modal.
        /// </summary>
        private bool IsComingFromChatFlow { get; set; }

        private bool _navigationBarVisible = true;

        private string _embeddedUrl;

        public EmbeddedClaimsTrackerViewModel(
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IEmbeddedNavigationService embeddedNavigationService) : base(popupNavigation)
        {
            _navigationService = navigationService;

            ErrorCommand = new AsyncCommand<Exception>(ShowError);
            CloseButtonTappedCommand = new AsyncCommand(GoBack);
            PageLoadedCommand = new AsyncCommand<string>(PageLoaded);

            _embeddedNavigationService = embeddedNavigationService;
        }

        public string SourceFeature { get; set; }
        public string FeatureUrl { get; set; }
        public string PortalSessionPayloadKey { get; set; }
        public string PortalSessionPayload { get; set; }
        public CookieContainer Cookies { get; set; }

        public string EmbeddedUrl
        {
            get => _embeddedUrl;
            set => SetProperty(ref _embeddedUrl, value);
        }

        public bool NavigationBarVisible
        {
            get => _navigationBarVisible;
            set => SetProperty(ref _navigationBarVisible, value);
        }

        public bool ShowCloseButton => true;

        public AsyncCommand<Exception> ErrorCommand { get; }
        public AsyncCommand CloseButtonTappedCommand { get; }
        public AsyncCommand<string> PageLoadedCommand { get; }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            IsComingFromChatFlow = parameters.GetValue<bool>("isComingFromChatFlow");
            SourceFeature = parameters.GetValue<string>("sourceFeature");
            FeatureUrl = parameters.GetValue<string>("featureUrl");
            PortalSessionPayloadKey = parameters.GetValue<string>("portalSessionPayloadKey");
            PortalSessionPayload = parameters.GetValue<string>("portalSessionPayload");

            // Both values are replaced together, so a lone SourceFeature or FeatureUrl is dropped
            // rather than mixed with a default.
            if (string.IsNullOrEmpty(SourceFeature) || string.IsNullOrEmpty(FeatureUrl))
            {
                SourceFeature = "claim_tracker";
                FeatureUrl = "claims-tracker";
            }

            // The indicator stays up until PageLoaded or ShowError hides it.
            await ShowLoading(null);

            // The service receives this view model, so the properties assigned above must already
            // be set before these two calls.
            EmbeddedUrl = await _embeddedNavigationService.GetEmbeddedUrl(this);
            Cookies = await _embeddedNavigationService.GetEmbeddedCookieContainer(this);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Hides the bar while the embedded page is shown; GoBack sets it back to true before
            // leaving.
            NavigationBarVisible = false;
        }

        private async Task ShowError(Exception exception)
        {
            // Hiding first keeps the loading indicator from staying over the error message.
            await HideLoading();

            await _navigationService.ShowErrorAsync(exception,
                "Error",
                "Error",
                "Something went wrong.",
                PageBehaviour.Pop);
        }

        private async Task GoBack()
        {
            NavigationBarVisible = true;
            // useModalNavigation is true unless the page was opened from the chat flow, and the
            // transition is not animated.
            await _navigationService.GoBackAsync(useModalNavigation: !IsComingFromChatFlow, animated: false);
        }

        private async Task PageLoaded(string url)
        {
            // The loaded URL is not used; any completed load ends the loading state.
            await HideLoading();
        }
    }
}
