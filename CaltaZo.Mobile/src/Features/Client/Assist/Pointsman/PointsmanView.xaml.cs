/*
 * Keeps a map page centered on the position from its bound view model and reports each appearance
 * to analytics. When the binding context becomes a PointsmanViewModel, the page centers on any
 * position already set, then listens for later CurrentPosition changes; both paths go through
 * MoveToPosition, and a null position leaves the map unmoved.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Page = Xamarin.Forms.Page;

namespace CaltaZo.Mobile.Features.Client.Assist.Pointsman
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class PointsmanView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public PointsmanView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other binding context type gets no handler, and the map stays where it is.
            if (BindingContext is PointsmanViewModel vm)
            {
                vm.PropertyChanged += ViewModel_PropertyChanged;
                var position = vm.CurrentPosition;
                if (position != null)
                {
                    MoveToPosition(position.Latitude, position.Longitude, vm.CurrentLocation);
                }
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only CurrentPosition changes move the map. The cast of sender holds because this
            // handler is attached only to a PointsmanViewModel.
            if (e.PropertyName == "CurrentPosition")
            {
                var position = ((PointsmanViewModel)sender).CurrentPosition;
                if (position != null)
                {
                    MoveToPosition(position.Latitude, position.Longitude, ((PointsmanViewModel)sender).CurrentLocation);
                }
            }
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Pointsman Screen", GetType());
            base.OnAppearing();
        }

        private void MoveToPosition(double latitute, double longitude, string address)
        {
            Xamarin.Forms.Maps.Position center = new Xamarin.Forms.Maps.Position(latitute, longitude);
            // A 0.4 km radius around the center shows a region about 0.8 km across.
            MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(center, Distance.FromKilometers(0.4)));
        }
    }
}
