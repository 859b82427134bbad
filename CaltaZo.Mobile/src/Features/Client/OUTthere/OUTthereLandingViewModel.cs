/*
 * Runs the OUTthere landing screen. On initialization it records a content-view analytics event
 * and fills Slides with four fixed slides for the view to bind. GetOUTthereCommand runs
 * GetOUTthere, which first checks the user's age. Users under 18 get an analytics event and a
 * warning view. Everyone else gets an analytics event, a loading indicator, navigation to
 * GetCoverView, an error display if that navigation reports failure, and then the indicator is
 * hidden. OutThereSlide only carries the strings for one slide.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class OUTthereLandingViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        /// <summary>
        /// Backing field for Slides; the whole collection is replaced at once, so the setter goes
        /// through SetProperty to tell the bound view that it changed.
        /// </summary>
        private ObservableCollection<OutThereSlide> _slides;
        public ICommand GetOUTthereCommand { get; }

        public ObservableCollection<OutThereSlide> Slides
        {
            get => _slides;
            set => SetProperty(ref _slides, value);
        }

        public OUTthereLandingViewModel(
            IAnalyticsService analyticsService,
            UserService userService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            // AsyncCommand wraps the task-returning GetOUTthere so the view can bind it like any
            // other command.
            GetOUTthereCommand = new AsyncCommand(GetOUTthere);
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _userService = userService;
        }

        /// <summary>
        /// The navigation parameters are not read here; the screen needs nothing passed in.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("OUTthere Landing View", "OUTthere");

            InitialiseOutThereSlides();
        }

        /// <summary>
        /// Assigns a new collection instead of adding to the old one, so running this again still
        /// leaves exactly four slides and no duplicates.
        /// </summary>
        private void InitialiseOutThereSlides()
        {
            Slides = new ObservableCollection<OutThereSlide>
            {
                new OutThereSlide
                {
                    Image = "background_outthere_2",
                    Heading = "So you're planning an epic roadtrip?",
                    Description = "Get up to R1 million on demand life cover for up to 30 days."
                },
                new OutThereSlide
                {
                    Image = "background_outthere_3",
                    Heading = "So you like to challenge yourself?",
                    Description = "Get flexible life cover on the go, for what you need, as you need it."
                },
                new OutThereSlide
                {
                    Image = "background_outthere_4",
                    Heading = "So you're ticking off your bucket list?",
                    Description = "Get personalised accidental death and injury cover for real life experiences."
                },
                new OutThereSlide
                {
                    Image = "background_outthere_5",
                    Heading = "Heading out on a business trip?",
                    Description = "Get flexible life cover for international business travel."
                }
            };
        }

        private async Task GetOUTthere()
        {
            // Cover is only available to people between 18 and 100
            if (_userService.UserAge < 18)
            {
                // Example: UserAge 17 takes this branch and sees the warning, while 18 or more
                // goes to the quote path.
                _analyticsService.TrackEvent("No OUTthere cover available - age validation");

                await _navigationService.NavigateAsync<WarningView>(new NavigationParameters
                {
                    { "Message", "Unfortunately OUTthere cover is only available to people between the ages of 18 and 100." },
                    { "Heading", "Thank You" }
                });
            }
            else
            {
                _analyticsService.TrackEvent("Get OUTthere Quote");

                // The loading indicator stays up through the navigation and is hidden on both the
                // success and failure paths.
                await ShowLoading("Getting rates...");

                // NavigateAsync reports failure through its result's Success and Exception instead
                // of throwing, which is why the result is checked below.
                var result = await _navigationService.NavigateAsync<GetCoverView>(null, false);

                if (result.Success == false)
                {
                    // The caught exception is passed along with a fixed heading and a retry
                    // message for the user.
                    await _navigationService.ShowErrorAsync(result.Exception, "Get OUTthere quote error",
                        "Your request could not be completed. Please try again.", null, PageBehaviour.Pop);
                }

                // Runs after any error display, so the indicator is cleared whether or not
                // GetCoverView opened.
                await HideLoading();
            }
        }
    }

    /// <summary>
    /// Plain holder for one slide; no values are checked, so any property may be null if it is not
    /// set.
    /// </summary>
    public sealed class OutThereSlide
    {
        public string Image { get; set; }
        public string Heading { get; set; }
        public string Description { get; set; }
    }
}
