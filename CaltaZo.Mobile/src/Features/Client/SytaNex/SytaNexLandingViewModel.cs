/*
 * View model for a landing screen that, once Prism calls Initialize, logs a content-view analytics
 * event and fills a bindable list of three slides. A bound command first asks the user to confirm
 * in a dialog. Only on "Yes" does it log a second event and pass the current platform's store and
 * app URLs from AppSettings to the package-information service. Slides stays null until Initialize
 * runs.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.VersionControl;
using Prism.Navigation;
using Prism.Services;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.SytaNex
{
    public class SytaNexLandingViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IPackageInformation _packageInformation;
        private readonly IPageDialogService _pageDialogService;
        /// <summary>
        /// Backing field for Slides; stays null until InitialiseSytaNexSlides assigns it.
        /// </summary>
        private ObservableCollection<SytaNexSlide> _slides;

        public SytaNexLandingViewModel(
            IAnalyticsService analyticsService,
            IPackageInformation packageInformation,
            IPageDialogService pageDialogService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _packageInformation = packageInformation;
            _analyticsService = analyticsService;
            _pageDialogService = pageDialogService;
            // Bound to the get-SytaNex button and runs the confirmation prompt asynchronously.
            GetSytaNexCommand = new AsyncCommand(SytaNexPrompt);
        }
        
        public ICommand GetSytaNexCommand { get; }

        public ObservableCollection<SytaNexSlide> Slides
        {
            get => _slides;
            set => SetProperty(ref _slides, value);
        }
        
        /// <summary>
        /// Prism calls this through IInitialize during navigation; the parameters are ignored, so
        /// every arrival tracks the view and rebuilds the slides.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("SytaNex Landing View", "SytaNex", null);
            
            InitialiseSytaNexSlides();
        }

        private void InitialiseSytaNexSlides()
        {
            // A whole new collection is assigned through the property setter rather than added
            // item by item, so one change notification covers all three slides; their order here
            // is the order they appear in the collection.
            Slides = new ObservableCollection<SytaNexSlide>()
            {
                new SytaNexSlide()
                {
                    Image = "Carousel_sytanex_1",
                    Heading = "Why invest if you can SytaNex?",
                    Description = "Online planning and personal investing is here. Become an SytaNexor in a few easy steps with advice along the way."
                },
                new SytaNexSlide()
                {
                    Image = "Carousel_sytanex_2",
                    Heading = "Because we all have goals.",
                    Description = "SytaNex helps you reach your goals, whether it’s your child’s education, a dream wedding or any other investment goal."
                },
                new SytaNexSlide()
                {
                    Image = "Carousel_sytanex_3",
                    Heading = "Crowdvest your goals.",
                    Description = "Reach your goals faster with a little help from Crowdvest where family and friends can contribute to your investment."
                },
            };
        }

        private async Task SytaNexPrompt()
        {
            // The result is true when "Yes" (the accept button) is chosen and false for "No",
            // which ends the command without doing anything.
            var result = await _pageDialogService.DisplayAlertAsync("SytaNex", "Are you sure you want to open SytaNex in the app store?", "Yes", "No");

            if (result)
            {
                await GetSytaNex();
            }
        }
        
        private async Task GetSytaNex()
        {
            // Tracked before the platform check, so the event is logged even on a platform that
            // matches neither case below.
            _analyticsService.TrackEvent("Get SytaNex", null);
            
            // Any RuntimePlatform other than iOS or Android falls through the switch, so nothing
            // is launched.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    // Both platforms pass the store URL first and the app URL second.
                    await _packageInformation.LaunchApp(AppSettings.SytaNexApp.iOSAppStoreUrl, AppSettings.SytaNexApp.iOSAppUrl);
                    break;

                case Device.Android:
                    await _packageInformation.LaunchApp(AppSettings.SytaNexApp.AndroidStoreUrl, AppSettings.SytaNexApp.AndroidAppUrl);
                    break;
            }
        }
    }

    /// <summary>
    /// Plain data holder for one carousel slide; it raises no change notifications, so editing a
    /// slide after binding does not update the view.
    /// </summary>
    public sealed class SytaNexSlide
    {
        public string Image { get; set; }
        public string Heading { get; set; }
        public string Description { get; set; }
    }
}
