/*
 * Page that adds an FAQ toolbar button forwarding taps to its view model's command, and reports a
 * screen view to analytics each time it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Register
{
    [ExcludeFromCodeCoverage]
    public partial class JoinSmartDriveView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public JoinSmartDriveView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            // The cast runs on each tap, not here, so the BindingContext must be a
            // JoinSmartDriveViewModel by the time the button is pressed.
            ToolbarItems.Add(new ToolbarItem("FAQ", null, new System.Action(() =>
            {
                ((JoinSmartDriveViewModel)BindingContext).FaqSmartDriveCommand.Execute(null);
            })) { });

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // This runs on every appearance, including returns from pushed pages, so one visit can
            // log several views.
            _analyticsService.TrackScreen("Join SmartDrive Screen", GetType());

            base.OnAppearing();
        }
    }
}
