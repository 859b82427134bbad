/*
 * Code-behind for a life-quote page whose only behaviour is analytics reporting. It reports a
 * screen view whenever the page appears and a named event each time one of its input fields gains
 * or loses focus. The injected analytics service is the one piece of shared state, and every
 * tracking call goes through it.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Life
{
    [ExcludeFromCodeCoverage]
    public partial class LifeQuoteView : ContentPage
    {
        /// <summary>
        /// Assigned only in the constructor and never checked for null, so a null service fails at
        /// the first tracking call rather than at construction.
        /// </summary>
        IAnalyticsService _analyticsService;
        /// <summary>
        /// InitializeComponent runs first so the markup's elements exist before anything else
        /// touches the page.
        /// </summary>
        public LifeQuoteView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            // Sets the caption of the back button shown on pages pushed on top of this one, not on
            // this page itself.
            NavigationPage.SetBackButtonTitle(this, "Back");
            _analyticsService = analyticsService;
        }
        /// <summary>
        /// Runs every time the page becomes visible, including on return from a pushed page, so one
        /// visit can record several screen views.
        /// </summary>
        protected override void OnAppearing()
        {
            // GetType() passes the runtime type, so a subclass would be reported under its own
            // type.
            _analyticsService.TrackScreen("Life Quote Screen", GetType());
        }
        /// <summary>
        /// Each field has a Focused and Unfocused pair, with signatures that fit the Focused and
        /// Unfocused events. Each sends a fixed event name and null properties, so only the name
        /// tells the events apart.
        /// </summary>
        void Handle_AgeFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Age focused", null);
        }
        void Handle_AgeUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Age Unfocused", null);
        }

        void Handle_GenderFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Gender focused", null);
        }
        void Handle_GenderUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Gender Unfocused", null);
        }
        void Handle_IncomeFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Income focused", null);
        }
        void Handle_IncomeUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Income Unfocused", null);
        }
        void Handle_EducationFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Educaton focused", null);
        }
        void Handle_EducationUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Education Unfocused", null);
        }
        void Handle_HeightFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Height focused", null);
        }
        void Handle_HeightUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Height Unfocused", null);
        }
        void Handle_WeightFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Weight focused", null);
        }
        void Handle_WeightUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Weight Unfocused", null);
        }
        void Handle_AmountFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Amount focused", null);
        }
        void Handle_AmountUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Amount Unfocused", null);
        }
        void Handle_EmailFocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Email focused", null);
        }
        /// <summary>
        /// The event names must stay stable for reports that group on them to keep matching.
        /// </summary>
        void Handle_EmailUnfocused(object sender, FocusEventArgs e)
        {
            _analyticsService.TrackEvent("Life Quote - Email Unfocused", null);
        }
    }
}
