/*
 * Builds, in code, the row template for a list on this page. Each row shows a bound Description on
 * the left and a bound StartTime-EndTime range on the right. Every label uses one shared secondary
 * text style, looked up by key first in the page's resources and then in the application's.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Global
{
    public partial class SuccessView : ContentPage
    {
        private const string SecondaryTextStyleKey = "RegularSecondaryDarker";

        private DataTemplate CreateItemTemplate()
        {
            // The factory runs once for each row, so each row gets its own labels and layouts, and
            // the bindings resolve against that row's item.
            return new DataTemplate(() =>
            {
                var descriptionLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = FindStyle(SecondaryTextStyleKey)
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Description");

                var descriptionLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                descriptionLayout.Children.Add(descriptionLabel);

                var startTimeLabel = new Label
                {
                    Style = FindStyle(SecondaryTextStyleKey)
                };
                startTimeLabel.SetBinding(Label.TextProperty, "StartTime");

                // The dash is fixed text with no binding, so it shows even when both times are
                // empty.
                var separatorLabel = new Label
                {
                    Style = FindStyle(SecondaryTextStyleKey),
                    Text = "-"
                };

                var endTimeLabel = new Label
                {
                    Style = FindStyle(SecondaryTextStyleKey)
                };
                endTimeLabel.SetBinding(Label.TextProperty, "EndTime");

                // Spacing of zero puts start, dash and end next to each other, so they read as one
                // range. EndAndExpand pushes the range to the right edge.
                var timeLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0d
                };
                timeLayout.Children.Add(startTimeLabel);
                timeLayout.Children.Add(separatorLabel);
                timeLayout.Children.Add(endTimeLabel);

                // The Thickness(60, 0) constructor sets 60 units of left and right padding and
                // none on top or bottom.
                var itemLayout = new StackLayout
                {
                    Padding = new Thickness(60d, 0d),
                    Orientation = StackOrientation.Horizontal
                };
                itemLayout.Children.Add(descriptionLayout);
                itemLayout.Children.Add(timeLayout);

                return itemLayout;
            });
        }

        /// <summary>
        /// Page resources win over application resources for the same key. If the key is missing
        /// from both, or its value is not a Style, the result is null and the label keeps its
        /// default look.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
