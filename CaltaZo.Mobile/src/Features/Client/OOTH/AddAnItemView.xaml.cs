/*
 * Xamarin.Forms page that builds its XAML layout and reports a screen view to the injected
 * analytics service each time it appears.
 */
using Microsoft.AppCenter.Crashes;
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAnItemView : ContentPage
    {
        private IAnalyticsService _analyticsService;
        
        public AddAnItemView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so navigating back to this page logs another view under
            // this fixed name.
            this._analyticsService.TrackScreen("Oth Add An Item Screen", this.GetType());
        }
    }
}
