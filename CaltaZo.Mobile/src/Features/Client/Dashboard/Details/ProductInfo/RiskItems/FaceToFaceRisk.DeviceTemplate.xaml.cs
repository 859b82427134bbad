/*
 * Builds, in code, the item view for a linked device: a card holding the device image, beside a
 * name label and a "Synced:" line showing the last refresh date. Each view binds to the item's
 * DeviceType, DeviceTypeName and RefreshDateTime. Styles and converters are looked up by key,
 * first in this view's resources and then in the application's.
 */
using System;
using CaltaZo.Mobile.Features.Client.Dashboard;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    public partial class FaceToFaceRisk : ContentView
    {
        /// <summary>
        /// The property returns a new DataTemplate on every read, and the template calls the
        /// factory for each item view it creates.
        /// </summary>
        private DataTemplate DeviceTemplate => new DataTemplate(CreateLinkedDeviceView);

        private View CreateLinkedDeviceView()
        {
            var deviceImage = new Image
            {
                Margin = new Thickness(-10),
                Aspect = Aspect.AspectFit,
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 40
            };
            // If the converter key is found in neither dictionary, the cast yields null and the
            // binding passes DeviceType through unconverted.
            deviceImage.SetBinding(Image.SourceProperty, new Binding("DeviceType", converter: (IValueConverter)FindResource("deviceTypeToImageConverter")));

            var deviceCard = new MaterialCard
            {
                Margin = new Thickness(5),
                Elevation = 4,
                CornerRadius = 15,
                Content = deviceImage
            };

            var deviceNameLabel = new Label
            {
                Style = (Style)FindResource("OUTSecondaryDarkerSmall")
            };
            deviceNameLabel.SetBinding(Label.TextProperty, new Binding("DeviceTypeName"));

            var syncedSpan = new Span
            {
                Style = (Style)FindResource("MicroTertiaryUltraLight"),
                Text = "Synced: "
            };

            var syncDateSpan = new Span
            {
                Style = (Style)FindResource("MicroTertiaryUltraLight")
            };
            syncDateSpan.SetBinding(Span.TextProperty, new Binding("RefreshDateTime", converter: (IValueConverter)FindResource("deviceLinkedLastSyncDateConverter")));

            // The fixed "Synced: " prefix and the bound date are two spans of one formatted
            // string, so they share a single label.
            var syncedText = new FormattedString();
            syncedText.Spans.Add(syncedSpan);
            syncedText.Spans.Add(syncDateSpan);

            var detailsLayout = new StackLayout
            {
                Margin = new Thickness(7, 0, 0, 0),
                Padding = new Thickness(0, 20, 0, 0),
                Orientation = StackOrientation.Vertical,
                Spacing = 2
            };
            detailsLayout.Children.Add(deviceNameLabel);
            detailsLayout.Children.Add(new Label { FormattedText = syncedText });

            var deviceLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            deviceLayout.Children.Add(deviceCard);
            deviceLayout.Children.Add(detailsLayout);

            return new ContentView { Content = deviceLayout };
        }

        /// <summary>
        /// This view's own dictionary wins over the application's. A key found in neither returns
        /// null rather than throwing, so callers' casts produce null.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            // The null-conditional covers the case where no Application instance exists yet.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            return null;
        }
    }
}
