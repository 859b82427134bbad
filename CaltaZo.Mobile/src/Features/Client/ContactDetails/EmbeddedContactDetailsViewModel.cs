/*
 * A view model for showing contact details inside an embedded web view. InitializeAsync shows the
 * loading indicator and asks the embedded navigation service, passing this instance, for the URL
 * and cookie container the view binds to. The loading indicator is hidden when the page reports it
 * has loaded or an error arrives. When the close button is tapped, it renews the login with the
 * stored refresh token, stores the new access token, publishes a profile update, and then
 * navigates back.
 */
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Net;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Client.Profile;
using CaltaZo.Mobile.Features.EmbeddedView;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Navigation;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;

namespace CaltaZo.Mobile.Features.Client.ContactDetails
{
    public class EmbeddedContactDetailsViewModel : BaseViewModel, IInitializeAsync, INavigatedAware, IEmbeddedWebViewViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthProvider _authProvider;
        private readonly AccountService _accountService;
        private readonly UserService _userService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly SecureStorageService _secureStorageService;
        private readonly IEmbeddedNavigationService _embeddedNavigationService;

        private string _embeddedUrl;

        public EmbeddedContactDetailsViewModel(
            INavigationService navigationService,
            IAuthProvider authProvider,
            AccountService accountService,
            UserService userService,
            IEventAggregator eventAggregator,
            IPopupNavigation popupNavigation,
            ILocalAppSettings localAppSettings,
            SecureStorageService secureStorageService,
            IEmbeddedNavigationService embeddedNavigationService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _authProvider = authProvider;
            _accountService = accountService;
            _userService = userService;
            _eventAggregator = eventAggregator;
            _localAppSettings = localAppSettings;
            _secureStorageService = secureStorageService;
            _embeddedNavigationService = embeddedNavigationService;
            // Commands are built once and exposed as get-only properties, so bindings always hold
            // the same instances.
            ErrorCommand = new AsyncCommand<System.Exception>(ShowError);
            CloseButtonTappedCommand = new AsyncCommand(CloseEmbeddedView);
            PageLoadedCommand = new AsyncCommand<string>(PageLoaded);
            // These are set in the constructor, so they are already in place when InitializeAsync
            // hands this instance to the embedded navigation service.
            FeatureUrl = "contact-details";
            SourceFeature = "contact_details";
        }

        public string EmbeddedUrl
        {
            get => _embeddedUrl;
            set => SetProperty(ref _embeddedUrl, value);
        }

        /// <summary>
        /// Unlike EmbeddedUrl, setting this raises no property-change notification, so a view
        /// reading it must do so after it is assigned.
        /// </summary>
        public CookieContainer Cookies { get; set; }

        /// <summary>
        /// The close button is always shown; tapping it runs CloseEmbeddedView.
        /// </summary>
        public bool ShowCloseButton => true;

        public AsyncCommand<System.Exception> ErrorCommand { get; }
        public AsyncCommand CloseButtonTappedCommand { get; }

        public string FeatureUrl { get; set; }

        public string SourceFeature { get; set; }

        public string PortalSessionPayload { get; set; }

        public AsyncCommand<string> PageLoadedCommand { get; }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            // The loading indicator stays up after this method returns; PageLoaded, ShowError or
            // the finally block of CloseEmbeddedView hides it.
            await ShowLoading();

            EmbeddedUrl = await _embeddedNavigationService.GetEmbeddedUrl(this);
            Cookies = await _embeddedNavigationService.GetEmbeddedCookieContainer(this);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        private async Task ShowError(System.Exception exception)
        {
            // The indicator is hidden first so it does not remain over the error that follows.
            await HideLoading();
            await _navigationService.ShowErrorAsync(exception, "Error", "There is a problem with our contact details engine.",
                "Please try again later.", PageBehaviour.Pop);
        }

        private async Task CloseEmbeddedView()
        {
            try
            {
                await ShowLoading();
                // If the refresh throws, GoBackAsync is skipped. Only LogonFailureException is
                // caught; any other exception propagates, with the finally block still hiding the
                // indicator.
                await RefreshUserInformation();

                await _navigationService.GoBackAsync(null, true, false);
            }
            catch (LogonFailureException ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Login failure", "Login failure", null, PageBehaviour.Pop);
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task RefreshUserInformation()
        {
            // The refresh token is read from secure storage and sent with the auth code from local
            // settings.
            var token = await _secureStorageService.GetValue("RefreshToken");
            var response = await _accountService.LoginRefresh(_localAppSettings.AuthCode, token, false);
            // The new access token is stored before CompleteLogin runs, and the profile event is
            // published last, so subscribers react only after the renewed login is complete.
            _authProvider.AccessToken = response.AccessToken;
            await _userService.CompleteLogin(response);
            _eventAggregator.GetEvent<ProfileUpdateEvent>().Publish();
        }

        private async Task PageLoaded(string url)
        {
            // The loaded URL is not used; reaching here only ends the loading state.
            await HideLoading();
        }
    }
}
