/*
 * Page code-behind that, on each appearance, logs a screen view through an analytics service
 * resolved from the app container, then runs its view model's appear command.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmartDriveSettingsView
    {
        readonly IAnalyticsService _analyticsService;

        public SmartDriveSettingsView()
        {
            InitializeComponent();
            _analyticsService = App.AppContainer.Resolve<IAnalyticsService>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BindingContext must already be a SmartDriveSettingsViewModel here, or the cast on
            // the next line throws.
            _analyticsService.TrackScreen("SmartDrive Settings Page", GetType());
            ((SmartDriveSettingsViewModel)BindingContext).AppearCommand.Execute(null);
        }
    }
}
