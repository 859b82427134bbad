/*
 * Shows coverage-area polygons and camera moves on a Google Maps view for a PanicAssistOverlayMap
 * element. OnElementChanged requests the native map asynchronously and subscribes to the element's
 * two events. The handlers forward to MoveToRegion and RenderCoverageAreas, which both act on
 * NativeMap and log and return while it is null. Drawn polygons are kept in _polygons so each
 * render can remove the previous set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using CaltaZo.Mobile.Controls.Aura.Map;
using CaltaZo.Mobile.Controls.Aura.Map.PanicAssistOverlayMap;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using Xamarin.Forms.Maps.Android;
using Exception = System.Exception;
using Polygon = Android.Gms.Maps.Model.Polygon;
using PolygonOptions = Android.Gms.Maps.Model.PolygonOptions;

namespace CaltaZo.Mobile.Droid.CustomRenderers.PanicAssist
{
    public class PanicAssistOverlayMapRenderer : MapRenderer
    {
        /// <summary>
        /// Handles to the polygons currently on the map; this renderer owns them and empties the
        /// list at the start of each render.
        /// </summary>
        private readonly List<Polygon> _polygons = new List<Polygon>();

        public PanicAssistOverlayMapRenderer(global::Android.Content.Context context) : base(context)
        {
        }

        private bool _mapDrawn { get; set; }
        public CoverageAreasResult CoverageAreas { get; set; }

        protected override void
            OnElementChanged(
                Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Maps.Map> e)
        {
            base.OnElementChanged(e);

            // Unsubscribing from the old element stops a replaced map from still driving this
            // renderer.
            if (e.OldElement != null)
            {
                var oldFormsMap = e.OldElement as PanicAssistOverlayMap;
                if (oldFormsMap != null)
                {
                    oldFormsMap.RenderCoverageAreasEvent -= OnRenderCoverageAreasEvent;
                    oldFormsMap.MoveToRegionEvent -= MapOnMoveToRegionEvent;
                }
            }

            if (e.NewElement != null)
            {
                var formMap = e.NewElement as PanicAssistOverlayMap;
                if (formMap != null)
                {
                    // NativeMap stays null until the map-ready callback arrives, so events raised
                    // before then are logged and dropped.
                    Control.GetMapAsync(this);
                    formMap.RenderCoverageAreasEvent += OnRenderCoverageAreasEvent;
                    formMap.MoveToRegionEvent += MapOnMoveToRegionEvent;
                }
            }
        }

        private void MapOnMoveToRegionEvent(object sender, MoveToRegionEventArgs e)
        {
            MoveToRegion(e.MapSpan, e.Animated);
        }

        private void OnRenderCoverageAreasEvent(object sender, RenderCoverageAreasEventArgs e)
        {
            RenderCoverageAreas(e.CoverageAreas);
        }

        private void MoveToRegion(Xamarin.Forms.Maps.MapSpan span, bool animate = true)
        {
            if (NativeMap == null)
            {
                Serilog.Log.Error("PanicAssistOverlayMapRenderer -> MoveToRegion -> NativeMap is null");
                return;
            }

            // Latitude is clamped to ±85 before the corners are computed. For example, centre (10,
            // 20) with a 4 by 6 degree span gives northeast (12, 23) and southwest (8, 17), with a
            // padding of 0.
            span = span.ClampLatitude(85.0, -85.0);
            LatLng northeast = new LatLng(span.Center.Latitude + span.LatitudeDegrees / 2.0,
                span.Center.Longitude + span.LongitudeDegrees / 2.0);
            LatLng southwest = new LatLng(span.Center.Latitude - span.LatitudeDegrees / 2.0,
                span.Center.Longitude - span.LongitudeDegrees / 2.0);
            CameraUpdate update = CameraUpdateFactory.NewLatLngBounds(new LatLngBounds(southwest, northeast), 0);

            // An IllegalStateException from the camera call is logged as a warning, and the move
            // is skipped.
            try
            {
                if (animate)
                {
                    NativeMap.AnimateCamera(update);
                }
                else
                {
                    NativeMap.MoveCamera(update);
                }
            }
            catch (Java.Lang.IllegalStateException ise)
            {
                Serilog.Log.Warning(ise, $"PanicAssistOverlayMapRenderer -> MoveToRegion exception");
            }
        }

        private void RenderCoverageAreas(CoverageAreasResult coverageAreas)
        {
            if (NativeMap == null)
            {
                Serilog.Log.Error("PanicAssistOverlayMapRenderer -> RenderCoverageAreas -> NativeMap is null");
                return;
            }

            if (coverageAreas == null)
            {
                Serilog.Log.Error("PanicAssistOverlayMapRenderer -> RenderCoverageAreas -> CoverageAreas is null");
                return;
            }
//Clearing Coverage Areas
            try
            {
                // Removing the previous polygons first makes each call replace the drawn areas
                // rather than add to them.
                if (_polygons.Any())
                {
                    foreach (var item in _polygons)
                    {
                        item.Remove();
                    }

                    _polygons.Clear();
                }
                //Coverage Areas
                foreach (var area in coverageAreas.Polygons)
                {
                    // Each area becomes one polygon with its coordinates in order. The fill and
                    // stroke colours are fixed ARGB integers, and the stroke width is 5 pixels.
                    var contentPolygon = new PolygonOptions();

                    contentPolygon.InvokeFillColor(855671039);
                    contentPolygon.InvokeStrokeColor(1711276287);
                    contentPolygon.InvokeStrokeWidth(5f);

                    foreach (var coordinate in area.Coordinates)
                    {
                        contentPolygon.Add(new LatLng(coordinate.Latitude, coordinate.Longitude));
                    }

                    var polygon = NativeMap.AddPolygon(contentPolygon);
                    _polygons.Add(polygon);
                }
            }
            catch (Java.Lang.Exception e)
            {
                // If a Java exception stops the loop, the polygons added so far remain in
                // _polygons and are removed on the next render.
                Serilog.Log.Error(e, $"PanicAssistOverlayMapRenderer -> RenderCoverageAreas exception");
            }
        }
    }
}
