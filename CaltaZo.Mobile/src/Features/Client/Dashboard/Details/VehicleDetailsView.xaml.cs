/*
 * Code-behind for a Xamarin.Forms page that shows vehicle details. The constructor assigns item
 * templates to three lists, and each time the page appears it reports a screen view to the
 * injected analytics service.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    public partial class VehicleDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public VehicleDetailsView(IAnalyticsService analyticsService)
        {
            // Must run first, because it creates the XAML-named elements that the next lines use.
            InitializeComponent();
            ModificationsList.ItemTemplate = CreateItemCellTemplate();
            BindableLayout.SetItemTemplate(OtherCoverStack, new DataTemplate(() => new OtherCoverTemplate().LoadDataTemplate()));
            BindableLayout.SetItemTemplate(DifferentExcessStack, CreateDifferentExcessTemplate());
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, including returning to this page, not only the first.
            _analyticsService.TrackScreen("Vehicle Details Screen", GetType());
        }
    }
}
