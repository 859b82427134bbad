/*
 * Shows panic-assist coverage areas on one of two overlay maps and keeps that map centred on the
 * user's position. Coverage results arrive through an event-aggregator subscription made at
 * construction and are drawn on the selected map. Setting the binding context to the view model
 * selects the map and starts listening for position changes, so drawing relies on that step having
 * run first.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using System.ComponentModel;
using CaltaZo.Mobile.Services.Location;
using Prism.Events;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Controls.Aura.Map.PanicAssistOverlayMap;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public partial class PanicAssistCoverageMapView : ContentPage
    {
        /// <summary>
        /// Assigned only in SetPlatformMap; both coverage drawing and recentring go through it.
        /// </summary>
        PanicAssistOverlayMap _map;
        readonly IEventAggregator _eventAggregator;
        public PanicAssistCoverageMapView(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            _eventAggregator = eventAggregator;
            _eventAggregator.GetEvent<CoverageMapUpdatedEvent>().Subscribe(RenderCoverageArea);
        }

        private void RenderCoverageArea(CoverageAreasResult coverageArea)
        {
            if (coverageArea == null)
                return;
            // Each published result redraws the coverage, and null results are ignored.
            _map.RenderCoverageAreas(coverageArea);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is not PanicAssistCoverageMapViewModel viewModel)
                return;

            // Each CurrentPosition change from this view model recentres the selected map.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            SetPlatformMap();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PanicAssistCoverageMapViewModel.CurrentPosition))
            {
                var position = ((PanicAssistCoverageMapViewModel)sender).CurrentPosition;
                if (position != null)
                {
                    var pos = new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude);
                    // A 0.4 km radius around the new fix gives a view about 0.8 km across.
                    _map.MoveToRegion(MapSpan.FromCenterAndRadius(pos, Distance.FromKilometers(0.4)));
                }
            }
        }

        private void SetPlatformMap()
        {
            var viewModel = (PanicAssistCoverageMapViewModel)BindingContext;

            // Must match the XAML IsVisible bindings on IsTorrelio, so coverage is drawn on the map
            // that is shown.
            _map = !viewModel.IsTorrelio ? PanicAssistOverlayGoogleMap : PanicAssistOverlayGalvorioMap;
        }
    }
}
