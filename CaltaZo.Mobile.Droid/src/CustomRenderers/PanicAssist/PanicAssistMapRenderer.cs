/*
 * Hosts a Google Maps MapView for the shared PanicAssistGoogleMap element and keeps the two in
 * step. OnElementChanged creates the view and asks for the map asynchronously. OnMapReady stores
 * the map, applies the zoom, scroll and location settings, and adds markers for the pins already
 * present. After that, collection changes add or remove markers, and pin property changes edit the
 * matching marker found through the pin's MarkerId. MoveToRegion requests move the camera, and
 * every camera move writes the visible region back to the element, while pin, setting and camera
 * work is skipped until the map is ready.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using CaltaZo.Mobile.Controls.Aura.Map;
using CaltaZo.Mobile.Controls.Aura.Map.PanicAssistMap;
using CaltaZo.Mobile.Droid.CustomRenderers.PanicAssist;
using Serilog;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Platform.Android;
using GoogleMap = Android.Gms.Maps.GoogleMap;
using IOnMapReadyCallback = Android.Gms.Maps.IOnMapReadyCallback;
using MapView = Android.Gms.Maps.MapView;
using CameraUpdateFactory = Android.Gms.Maps.CameraUpdateFactory;

// ReSharper disable once CheckNamespace
[assembly: ExportRenderer(typeof(PanicAssistGoogleMap), typeof(PanicAssistMapRenderer))]

namespace CaltaZo.Mobile.Droid.CustomRenderers.PanicAssist
{
    public class PanicAssistMapRenderer : ViewRenderer<PanicAssistGoogleMap, MapView>, GoogleMap.IOnCameraMoveListener, IOnMapReadyCallback
    {
        /// <summary>
        /// Shared by all instances and passed to each new MapView's OnCreate; the internal setter
        /// is the only way to assign it.
        /// </summary>
        private static Bundle s_bundle;
        private bool _disposed;
        /// <summary>
        /// Markers created from pins and found again by id; null until the first AddPins with a
        /// ready map, and again after a Reset.
        /// </summary>
        private List<Marker> _markers;
        private GoogleMap _nativeMap;

        internal static Bundle Bundle { set { s_bundle = value; } }
        /// <summary>
        /// The element viewed as a PanicAssistMap, which carries the pin collection, the move event
        /// and the visible region.
        /// </summary>
        private PanicAssistMap _map => Element;

        public PanicAssistMapRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<PanicAssistGoogleMap> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                PanicAssistMap oldMapModel = e.OldElement;
                if (oldMapModel != null)
                {
                    // The old element's collection, pin and move-event handlers are detached so it
                    // no longer drives this renderer.
                    oldMapModel.PanicAssistMapPins.CollectionChanged -= OnCollectionChanged;

                    foreach (PanicAssistMapPin pin in oldMapModel.PanicAssistMapPins)
                    {
                        pin.PropertyChanged -= PinOnPropertyChanged;
                    }

                    oldMapModel.MoveToRegionEvent -= MapOnMoveToRegionEvent;

                    if (_nativeMap != null)
                    {
                        _nativeMap.SetOnCameraMoveListener(null);
                        _nativeMap.Dispose();
                        _nativeMap = null;
                    }
                }
            }

            if (e.NewElement != null)
            {
                PanicAssistMap newMapView = e.NewElement;
                if (newMapView != null)
                {
                    // MapView needs its lifecycle calls forwarded: OnCreate and OnResume are made
                    // here, and OnDestroy is made in Dispose.
                    MapView mapView = new MapView(Context);
                    mapView.OnCreate(s_bundle);
                    mapView.OnResume();
                    SetNativeControl(mapView);

                    // OnMapReady runs later; AddPins returns while _nativeMap is null, so
                    // OnMapReady adds the pins already in the collection.
                    mapView.GetMapAsync(this);
                    
                    // Only the move event and the collection are hooked here; each pin gets its
                    // PropertyChanged handler when AddPins makes its marker.
                    newMapView.MoveToRegionEvent += MapOnMoveToRegionEvent;

                    newMapView.PanicAssistMapPins.CollectionChanged += OnCollectionChanged;
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Changes made before the map is ready are dropped, and OnMapReady applies the current
            // values then.
            if(_nativeMap is null)
                return;
            
            if (e.PropertyName == Xamarin.Forms.Maps.Map.IsShowingUserProperty.PropertyName)
            {
                // IsShowingUser switches both the my-location layer and its button.
                _nativeMap.MyLocationEnabled = _nativeMap.UiSettings.MyLocationButtonEnabled = _map.IsShowingUser;
            }
            else if (e.PropertyName == Xamarin.Forms.Maps.Map.HasScrollEnabledProperty.PropertyName)
            {
                _nativeMap.UiSettings.ScrollGesturesEnabled = _map.HasScrollEnabled;
            }
            else if (e.PropertyName == Xamarin.Forms.Maps.Map.HasZoomEnabledProperty.PropertyName)
            {
                _nativeMap.UiSettings.ZoomControlsEnabled = _map.HasZoomEnabled;
                _nativeMap.UiSettings.ZoomGesturesEnabled = _map.HasZoomEnabled;
            }
        }

        private void MapOnMoveToRegionEvent(object sender, MoveToRegionEventArgs e)
        {
            MoveToRegion(e.MapSpan, e.Animated);
        }

        private void MoveToRegion(MapSpan span, bool animate = true)
        {
            GoogleMap map = _nativeMap;
            if (map is null)
                return;

            // Latitude is clamped to ±85, and the bounds are the centre plus and minus half the
            // span; centre (10, 20) with a 4° by 6° span gives sw (8, 17) and ne (12, 23).
            span = span.ClampLatitude(85, -85);
            LatLng ne = new LatLng(span.Center.Latitude + span.LatitudeDegrees / 2, span.Center.Longitude + span.LongitudeDegrees / 2);
            LatLng sw = new LatLng(span.Center.Latitude - span.LatitudeDegrees / 2, span.Center.Longitude - span.LongitudeDegrees / 2);

            CameraUpdate update = CameraUpdateFactory.NewLatLngBounds(new LatLngBounds(sw, ne), 0);
            // Google Maps throws IllegalStateException for a bounds update made before the map
            // view has a size; the exception is logged and the move is dropped.
            try
            {
                if (animate)
                {
                    map.AnimateCamera(update);
                }
                else
                {
                    map.MoveCamera(update);
                }
            }
            catch (Java.Lang.IllegalStateException e)
            {
                Log.Warning(e, "MoveToRegion exception");
            }
        }

        /// <summary>
        /// async void, so awaited image loads finish after the event returns and later changes can
        /// interleave with them; Move actions are ignored.
        /// </summary>
        private async void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            switch (notifyCollectionChangedEventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    await AddPins(notifyCollectionChangedEventArgs.NewItems);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RemovePins(notifyCollectionChangedEventArgs.OldItems);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    RemovePins(notifyCollectionChangedEventArgs.OldItems);
                    await AddPins(notifyCollectionChangedEventArgs.NewItems);
                    break;

                // Reset drops every marker and rebuilds from the element's Pins, each of which
                // AddPins casts to PanicAssistMapPin.
                case NotifyCollectionChangedAction.Reset:

                    _markers?.ForEach(m => { m.Remove(); });
                    _markers = null;
                    await AddPins((IList)_map.Pins);
                    break;
            }
        }

        /// <summary>
        /// Label becomes the title and Address the snippet; without an image the marker keeps the
        /// default icon.
        /// </summary>
        private async Task<MarkerOptions> CreateMarker(PanicAssistMapPin pin)
        {
            MarkerOptions opts = new MarkerOptions();

            opts.SetPosition(new LatLng(pin.Position.Latitude, pin.Position.Longitude));
            opts.SetTitle(pin.Label);
            opts.SetSnippet(pin.Address);

            if (pin.Image != null)
            {
                opts.SetIcon(await GetImageFromImageSource(pin.Image, Context));
            }

            return opts;
        }

        /// <summary>
        /// File, stream and URI sources each get their Xamarin.Forms loader, and any other source
        /// type throws NotImplementedException.
        /// </summary>
        private async Task<BitmapDescriptor> GetImageFromImageSource(ImageSource imageSource, Context context)
        {
            IImageSourceHandler handler;
            if (imageSource is FileImageSource)
            {
                handler = new FileImageSourceHandler();
            }
            else if (imageSource is StreamImageSource)
            {
                handler = new StreamImagesourceHandler();
            }
            else if (imageSource is UriImageSource)
            {
                handler = new ImageLoaderSourceHandler();
            }
            else
            {
                throw new NotImplementedException();
            }

            Android.Graphics.Bitmap bitmap = await handler.LoadImageAsync(imageSource, context);
            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }

        /// <summary>
        /// Only label, address and position are mirrored; other properties are ignored, as are pins
        /// that have no marker.
        /// </summary>
        private void PinOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Pin pin = (Pin)sender;
            Marker marker = GetMarkerForPin(pin);
            if (marker is null)
                return;

            if (e.PropertyName == Pin.LabelProperty.PropertyName)
            {
                marker.Title = pin.Label;
            }
            else if (e.PropertyName == Pin.AddressProperty.PropertyName)
            {
                marker.Snippet = pin.Address;
            }
            else if (e.PropertyName == Pin.PositionProperty.PropertyName)
            {
                marker.Position = new LatLng(pin.Position.Latitude, pin.Position.Longitude);
            }
        }

        private Marker GetMarkerForPin(Xamarin.Forms.Maps.Pin pin)
        {
            // Markers are matched by the id that AddPins stored in pin.MarkerId; returns null when
            // nothing is tracked or no id matches.
            return _markers?.Find(m => m.Id == (string)pin.MarkerId);
        }

        private async Task AddPins(IList pins)
        {
            if (_nativeMap is null)
                return;
            // Created lazily here, so the list that a Reset set to null is rebuilt on the next
            // add.
            if (_markers is null)
                _markers = new List<Marker>();

            // Cast throws InvalidCastException for any item that isn't a PanicAssistMapPin.
            foreach (PanicAssistMapPin pin in pins.Cast<PanicAssistMapPin>())
            {
                MarkerOptions options;
                try
                {
                    options = await CreateMarker(pin);
                }
                catch (NotImplementedException)
                {
                    // A pin whose image source type has no handler gets no marker.
                    continue;
                }

                Marker marker = _nativeMap.AddMarker(options);

                // The handler is attached and MarkerId stored only after the marker exists, so
                // GetMarkerForPin can find the marker for the pin's later changes.
                pin.PropertyChanged += PinOnPropertyChanged;
                pin.MarkerId = marker.Id;
                _markers.Add(marker);
            }
        }

        private void RemovePins(IList pins)
        {
            if (_nativeMap is null)
                return;
            if (_markers is null)
                return;

            foreach (Xamarin.Forms.Maps.Pin pin in pins)
            {
                // Detached first, so a pin without a marker also stops sending updates.
                pin.PropertyChanged -= PinOnPropertyChanged;

                Marker marker = GetMarkerForPin(pin);

                if (marker is null)
                    continue;

                marker.Remove();
                _markers.Remove(marker);
            }
        }

        private void UpdateVisibleRegion(LatLng pos)
        {
            if (_nativeMap is null)
                return;

            Projection projection = _nativeMap.Projection;
            int width = Control.Width;
            int height = Control.Height;

            // The four screen corners are projected to map coordinates, and each span is the
            // larger of the two diagonal differences; corners tl (10, 0), tr (10, 20), bl (0, 0)
            // and br (0, 20) give 10° by 20°.
            LatLng tl = projection.FromScreenLocation(new Android.Graphics.Point(0, 0));
            LatLng tr = projection.FromScreenLocation(new Android.Graphics.Point(width, 0));
            LatLng bl = projection.FromScreenLocation(new Android.Graphics.Point(0, height));
            LatLng br = projection.FromScreenLocation(new Android.Graphics.Point(width, height));

            double latDelta = Math.Max(Math.Abs(tl.Latitude - br.Latitude), Math.Abs(tr.Latitude - bl.Latitude));
            double lonDelta = Math.Max(Math.Abs(tl.Longitude - br.Longitude), Math.Abs(tr.Longitude - bl.Longitude));

            // The region's centre is the camera target, not the midpoint of the corners.
            _map.SetVisibleRegion(new MapSpan(new Position(pos.Latitude, pos.Longitude), latDelta, lonDelta));
        }

        public void OnCameraMove()
        {
            // Called on every camera movement once OnMapReady has registered this renderer as the
            // listener.
            UpdateVisibleRegion(_nativeMap.CameraPosition.Target);
        }

        public async void OnMapReady(GoogleMap googleMap)
        {
            _nativeMap = googleMap;
            _nativeMap.SetOnCameraMoveListener(this);

            // The element's current values are copied here because OnElementPropertyChanged
            // skipped them while the map was null; only MyLocationEnabled is set, not the location
            // button.
            _nativeMap.UiSettings.ZoomControlsEnabled = _map.HasZoomEnabled;
            _nativeMap.UiSettings.ZoomGesturesEnabled = _map.HasZoomEnabled;
            _nativeMap.UiSettings.ScrollGesturesEnabled = _map.HasScrollEnabled;
            _nativeMap.MyLocationEnabled = _map.IsShowingUser;

            // A copy, as pins may be added to the collection while AddPins awaits an image.
            await AddPins(_map.PanicAssistMapPins.ToList());
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes the cleanup below run once.
            if (_disposed) return;
            _disposed = true;

            if (disposing)
            {
                if (Element != null)
                {
                    _map.MoveToRegionEvent -= MapOnMoveToRegionEvent;
                    
                    _map.PanicAssistMapPins.CollectionChanged -= OnCollectionChanged;
                    foreach (PanicAssistMapPin pin in _map.PanicAssistMapPins)
                    {
                        pin.PropertyChanged -= PinOnPropertyChanged;
                    }
                }

                if (_nativeMap!=null)
                {
                    // Location is switched off and the listener detached before the map object is
                    // disposed.
                    _nativeMap.MyLocationEnabled = false;
                    _nativeMap.SetOnCameraMoveListener(null);
                    _nativeMap.Dispose();
                    _nativeMap = null;
                }

                // Ends the MapView lifecycle begun in OnElementChanged.
                Control?.OnDestroy();
            }

            base.Dispose(disposing);
        }
    }
}
