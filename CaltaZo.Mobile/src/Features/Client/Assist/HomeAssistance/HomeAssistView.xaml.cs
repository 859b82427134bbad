/*
 * Keeps the home-assistance page's map centred on the view model's current position. When a
 * HomeAssistViewModel becomes the binding context, the page subscribes to its property changes,
 * picks which of two map controls to drive, and centres on any position already known. Later
 * CurrentPosition changes re-centre that same map. SetPlatformMap must run before any
 * MoveToPosition call, because _map stays null until it does.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Controls.Aura.Map.PanicAssistMap;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Location;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.HomeAssistance
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class HomeAssistView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Assigned only in SetPlatformMap.
        /// </summary>
        private PanicAssistMap _map;

        public HomeAssistView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Recorded every time the page appears, not only on first load.
            _analyticsService.TrackScreen("Home Assistance Screen", GetType());
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes are ignored, and a null position leaves the map where it is.
            if (e.PropertyName == nameof(HomeAssistViewModel.CurrentPosition))
            {
                Position position = ((HomeAssistViewModel)sender).CurrentPosition;
                if (position != null)
                {
                    this.MoveToPosition(position.Latitude, position.Longitude);
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is HomeAssistViewModel viewModel)
            {
                viewModel.PropertyChanged += ViewModel_PropertyChanged;

                // Called before the initial move so that _map is assigned first.
                SetPlatformMap();

                Position position = viewModel.CurrentPosition;

                if (position != null)
                {
                    this.MoveToPosition(position.Latitude, position.Longitude);
                }
            }
        }

        private void MoveToPosition(double latitute, double longitude)
        {
            Xamarin.Forms.Maps.Position position = new Xamarin.Forms.Maps.Position(latitute, longitude);

            // Centres on the point with a 0.4 km radius, so the shown region spans about 0.8 km
            // across.
            _map.MoveToRegion(Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(position, Xamarin.Forms.Maps.Distance.FromKilometers(0.4)));
        }

        private void SetPlatformMap()
        {
            HomeAssistViewModel viewModel = (HomeAssistViewModel)BindingContext;
            // Both maps are declared in the XAML, and IsTorrelio picks the one its visibility binding
            // shows, so moves always go to the visible map.
            _map = viewModel.IsTorrelio ? GalvorioMap : (PanicAssistMap)GoogleMap;
        }
    }
}
