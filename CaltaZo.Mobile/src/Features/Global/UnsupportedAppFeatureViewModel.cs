using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Global
{
    /// <summary>
    /// Says this version of the app cannot do what was asked and offers the store page of the
    /// app; the secondary button, when a caller names one, goes back.
    /// </summary>
    public class UnsupportedAppFeatureViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private string _pageTitle;
        private string _heading;
        private string _message;
        private string _primaryButtonText;
        private string _secondaryButtonText;

        public UnsupportedAppFeatureViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            GoToAppStoreCommand = new AsyncCommand(GoToAppStore);
            CancelCommand = new AsyncCommand(() => _navigationService.GoBackAsync());
        }

        public ICommand GoToAppStoreCommand { get; }
        public ICommand CancelCommand { get; }

        public string PageTitle
        {
            get => _pageTitle;
            set => SetProperty(ref _pageTitle, value);
        }

        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public string PrimaryButtonText
        {
            get => _primaryButtonText;
            set => SetProperty(ref _primaryButtonText, value);
        }

        public string SecondaryButtonText
        {
            get => _secondaryButtonText;
            set
            {
                SetProperty(ref _secondaryButtonText, value);
                RaisePropertyChanged(nameof(HasSecondaryButton));
            }
        }

        public bool HasSecondaryButton => !string.IsNullOrEmpty(SecondaryButtonText);

        public void Initialize(INavigationParameters parameters)
        {
            PageTitle = parameters.GetValue<string>("PageTitle");
            Heading = parameters.GetValue<string>("Heading");
            Message = parameters.GetValue<string>("Message");
            PrimaryButtonText = parameters.GetValue<string>("PrimaryButtonText") ?? "Update";
            SecondaryButtonText = parameters.GetValue<string>("SecondaryButtonText");
        }

        private Task GoToAppStore()
        {
            _analyticsService.TrackEvent("Unsupported app feature open store");
            var storeUrl = Device.RuntimePlatform == Device.iOS
                ? AppSettings.AppInformation.iOSAppStoreUrl
                : AppSettings.AppInformation.AndroidAppStoreUrl;
            return Launcher.OpenAsync(storeUrl);
        }
    }
}
