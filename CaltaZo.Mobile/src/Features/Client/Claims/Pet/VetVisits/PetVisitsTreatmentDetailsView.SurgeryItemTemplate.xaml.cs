/*
 * Builds, in code, the item template for a selectable surgery list on the treatment details page.
 * Each item is a tappable row whose checkbox look and title come from bindings to the item's
 * IsSelected and Title, while taps go to a command on the page's own binding context. Styles,
 * brushes and converters are looked up by key through FindResource, page resources first and then
 * application resources.
 */
namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    using Xamarin.Forms;
    using Xamarin.Forms.Shapes;
    using Xamarin.Forms.Xaml;

    public partial class PetVisitsTreatmentDetailsView : global::Xamarin.Forms.ContentPage
    {
        private DataTemplate CreateSurgeryItemTemplate()
        {
            // The factory runs once per realized item, so every row gets its own grid, gesture and
            // views.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    HeightRequest = 40d,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Auto }
                    }
                };

                var tapGesture = new TapGestureRecognizer();
                // Using the page as the source reaches the page's BindingContext, since the row's
                // own BindingContext is the item; the "." binding below passes that item as the
                // command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SurgeryTappedCommand", source: this));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                var unselectedCircle = new Ellipse
                {
                    HeightRequest = 25d,
                    WidthRequest = 25d,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Stroke = (Brush)FindResource("Primary"),
                    StrokeThickness = 1d
                };
                Grid.SetColumn(unselectedCircle, 0);
                // The circle and the image share column 0 and their visibility is bound
                // oppositely, so one swaps for the other when IsSelected changes.
                unselectedCircle.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
                grid.Children.Add(unselectedCircle);

                var selectedImage = new Image
                {
                    Source = ImageSource.FromFile("checkbox_selected"),
                    HeightRequest = 25d,
                    WidthRequest = 25d,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(selectedImage, 0);
                selectedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected"));
                grid.Children.Add(selectedImage);

                var titleLabel = new Label
                {
                    Margin = new Thickness(5d, 0d, 10d, 0d),
                    Style = (Style)FindResource("RegularTertiary"),
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(titleLabel, 2);
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title", converter: (IValueConverter)FindResource("TextToTitleCaseConverter")));
                grid.Children.Add(titleLabel);

                return grid;
            });
        }

        private object FindResource(string key)
        {
            // A key in the page's dictionary wins over the same key at application level.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Returns null when neither dictionary holds the key; the callers' casts then yield
            // null rather than throwing.
            return Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue)
                ? appValue
                : null;
        }
    }
}
