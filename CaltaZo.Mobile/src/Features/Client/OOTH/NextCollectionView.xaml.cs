/*
 * A Xamarin.Forms page that loads its XAML layout and reports a screen view to the analytics
 * service each time it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    [ExcludeFromCodeCoverage]
    public partial class
        NextCollectionView : ContentPage
    {
        IAnalyticsService _analyticsService;

        public NextCollectionView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, including returns from other pages. The screen name is
            // fixed, while GetType() reports the runtime type.
            _analyticsService.TrackScreen("OTH Next Collection Screen", GetType());
        }
    }
}
