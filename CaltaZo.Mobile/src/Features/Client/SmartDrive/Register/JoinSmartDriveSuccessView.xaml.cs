/*
 * Adds an FAQ toolbar button and routes both back actions to the view model's dashboard command,
 * and reports a screen view to analytics each time the page appears.
 */
namespace CaltaZo.Mobile.Features.Client.SmartDrive.Register
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class JoinSmartDriveSuccessView : Xamarin.Forms.ContentPage
    {
        readonly Services.Analytics.IAnalyticsService _analyticsService;
        public JoinSmartDriveSuccessView(Services.Analytics.IAnalyticsService analyticsService)
        {
            InitializeComponent();
            // The cast runs on tap, so BindingContext must be a JoinSmartDriveSuccessViewModel by
            // then or it throws.
            this.ToolbarItems.Add(new Xamarin.Forms.ToolbarItem("FAQ", "", () =>
            {
                ((JoinSmartDriveSuccessViewModel)this.BindingContext).FaqSmartDriveCommand.Execute(null);
            }, Xamarin.Forms.ToolbarItemOrder.Default, 0));
            // Hides the navigation-bar back arrow; hardware back goes through OnBackButtonPressed.
            Xamarin.Forms.NavigationPage.SetHasBackButton(this, false);
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Join SmartDrive Success Screen", GetType());
        }

        protected override bool OnBackButtonPressed()
        {
            ((JoinSmartDriveSuccessViewModel)this.BindingContext).ViewDashboardCommand.Execute(null);
            // Returning true marks the press handled, so Xamarin.Forms does not pop this page.
            return true;
        }
    }
}
