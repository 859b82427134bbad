/*
 * Builds the visual for one other-person item as a rounded frame holding a labelled form field.
 * The field shows the person's name beside a pencil icon. Tapping anywhere on the frame runs the
 * page's add-person command for that item. Every binding other than the command resolves against
 * the item's own binding context.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public partial class VehicleIncidentOtherPartiesView : ContentPage
    {
        private object LoadOtherPersonItemTemplate()
        {
            // The command path is resolved from the nearest ancestor page's BindingContext,
            // because inside the template the BindingContext is the item rather than the page's
            // view model.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(
                "BindingContext.AddPersonCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(VehicleIncidentOtherPartiesView))));
            // The "." path passes the bound item itself as the command parameter, so the command
            // knows which person was tapped.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // Disabled, so the entry only displays text and does not take input.
            var nameEntry = new TransparentEntry
            {
                IsEnabled = false,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Joins the two names with a space, e.g. FirstName "Jane" and LastName "Doe" give
            // "Jane Doe".
            nameEntry.SetBinding(Entry.TextProperty, new MultiBinding
            {
                StringFormat = "{0} {1}",
                Bindings =
                {
                    new Binding("FirstName"),
                    new Binding("LastName")
                }
            });
            // While the flag matches "True", this setter replaces the joined name with fixed
            // placeholder text.
            nameEntry.Triggers.Add(new DataTrigger(typeof(TransparentEntry))
            {
                Binding = new Binding("DoYouHaveOtherPersonDetailsProvideLater"),
                Value = "True",
                Setters =
                {
                    new Setter { Property = Entry.TextProperty, Value = "Provide later" }
                }
            });
            nameEntry.Triggers.Add(new DataTrigger(typeof(TransparentEntry))
            {
                Binding = new Binding("DoYouHaveOtherPersonDetailsNo"),
                Value = "True",
                Setters =
                {
                    new Setter { Property = Entry.TextProperty, Value = "No details provided" }
                }
            });

            var editIcon = new Label
            {
                FontFamily = (string)FindResource("OUTIconFont"),
                FontSize = (double)FindResource("OUTMedium"),
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)FindResource("ChatFlowLabelHeading"),
                Text = Icons.Pencil,
                TextColor = (Color)FindResource("Primary"),
                VerticalOptions = LayoutOptions.Center
            };

            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            row.Children.Add(nameEntry);
            row.Children.Add(editIcon);

            var formField = new SimpleFormField();
            // The field label shows the item's IndexCounter value.
            formField.SetBinding(SimpleFormField.LabelTextProperty, new Binding("IndexCounter"));
            formField.Content = row;

            var frame = new Frame
            {
                BorderColor = (Color)FindResource("TertiaryLight"),
                CornerRadius = 10f,
                HasShadow = false
            };
            // The tap is attached to the outer frame, so the entry, icon and label all fall inside
            // the tappable area.
            frame.GestureRecognizers.Add(tapGesture);
            frame.Content = formField;
            return frame;
        }
    }
}
