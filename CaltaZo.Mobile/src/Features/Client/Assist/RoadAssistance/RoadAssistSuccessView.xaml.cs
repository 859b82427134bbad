using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.RoadAssistance
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoadAssistSuccessView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public RoadAssistSuccessView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            // No toolbar back arrow, so leaving always goes through OkCommand.
            NavigationPage.SetHasBackButton(this, false);

            _analyticsService = analyticsService;
        }

        protected override bool OnBackButtonPressed()
        {
            ((RoadAssistSuccessViewModel)BindingContext).OkCommand.Execute(null);
            return true;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Road Assistance Success Screen", GetType());
        }
    }
}
