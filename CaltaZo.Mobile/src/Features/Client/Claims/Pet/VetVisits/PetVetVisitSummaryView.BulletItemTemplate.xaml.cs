/*
 * Builds the bulleted-list item template for the vet visit summary page, where each bound item
 * becomes a small square bullet beside a label showing the item itself. Colors and styles are
 * looked up in the page's resources first, then the application's.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public partial class PetVetVisitSummaryView : ContentPage
    {
        /// <summary>
        /// A new DataTemplate is created on every read of this property, and CreateBulletItem runs
        /// once per rendered item.
        /// </summary>
        private DataTemplate BulletItemTemplate => new DataTemplate(CreateBulletItem);

        private object CreateBulletItem()
        {
            var bullet = new Xamarin.Forms.Shapes.Rectangle
            {
                BackgroundColor = (Color)FindStaticResource("Primary"),
                HeightRequest = 5d,
                WidthRequest = 5d,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0d, 5d, 0d, 0d),
                StrokeDashArray = new DoubleCollection { 1d, 1d },
                StrokeThickness = 5d
            };
            // Column 0 is the fixed 5-unit column, matching the bullet's 5-unit width.
            Grid.SetColumn(bullet, 0);

            var text = new Label
            {
                Margin = new Thickness(10d, 0d, 0d, 0d),
                Style = (Style)FindStaticResource("SmallSecondaryDarkerLight")
            };
            Grid.SetColumn(text, 1);
            // The "." path binds to the whole binding context, so each list item is displayed
            // directly as the label text.
            text.SetBinding(Label.TextProperty, ".");

            var row = new Grid
            {
                RowSpacing = 10d,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5d) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            row.Children.Add(bullet);
            row.Children.Add(text);

            var item = new StackLayout();
            item.Children.Add(row);
            return item;
        }

        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
                return value;
            // A missing key surfaces when an item is rendered, not when the page is built.
            throw new KeyNotFoundException($"Static resource '{key}' not found.");
        }
    }
}
