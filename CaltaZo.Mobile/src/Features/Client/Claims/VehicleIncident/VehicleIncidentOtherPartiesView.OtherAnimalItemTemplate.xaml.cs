/*
 * Builds in code the visual tree for one "other animal" list item and returns its outer frame as
 * an object. The frame has rounded corners and no shadow, and a tap on it runs the page view
 * model's add command with the item as the parameter. Inside, a form field is labelled with the
 * item's IndexCounter. The field holds a horizontal row with a read-only entry, which shows the
 * owner's first and last name or a fixed phrase chosen by two flags, and a pencil icon.
 */
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public partial class VehicleIncidentOtherPartiesView
    {
        private object LoadOtherAnimalItemTemplate()
        {
            var frame = new Frame();
            // Each item built here gets its own name scope, apart from the page's.
            NameScope.SetNameScope(frame, new NameScope());
            // The direct casts assume these resource keys hold a Color, a double, a string and a
            // Style.
            frame.BorderColor = (Color)FindResource("TertiaryLight");
            frame.CornerRadius = 10;
            frame.HasShadow = false;

            var tapGesture = new TapGestureRecognizer();
            // The command lives on the page's view model, not the item, so the binding goes
            // through the page's BindingContext.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.AddPersonAnimalCommand", source: this));
            // The "." path binds the item itself, so the command receives the tapped item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            frame.GestureRecognizers.Add(tapGesture);

            var formField = new SimpleFormField();
            formField.SetBinding(SimpleFormField.LabelTextProperty, new Binding("IndexCounter"));

            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };

            // Disabled, so the entry only displays text and cannot be edited.
            var entry = new TransparentEntry
            {
                IsEnabled = false,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Joins both name parts with one space, for example "Rex" and "Smith" give "Rex
            // Smith".
            entry.SetBinding(Entry.TextProperty, new MultiBinding
            {
                StringFormat = "{0} {1}",
                Bindings =
                {
                    new Binding("PersonAnimalFirstName"),
                    new Binding("PersonAnimalLastName")
                }
            });
            // While the flag equals "True", the bound name is replaced with the setter's text.
            // When the flag no longer matches, the name binding shows again.
            entry.Triggers.Add(new DataTrigger(typeof(TransparentEntry))
            {
                Binding = new Binding("DoYouHavePersonalDetailsOfOtherOwnerLater"),
                Value = "True",
                Setters =
                {
                    new Setter { Property = Entry.TextProperty, Value = "Provide later" }
                }
            });
            entry.Triggers.Add(new DataTrigger(typeof(TransparentEntry))
            {
                Binding = new Binding("DoYouHavePersonalDetailsOfOtherOwnerNo"),
                Value = "True",
                Setters =
                {
                    new Setter { Property = Entry.TextProperty, Value = "No details provided" }
                }
            });
            stack.Children.Add(entry);

            var editLabel = new Label();
            editLabel.FontFamily = (string)FindResource("OUTIconFont");
            editLabel.FontSize = (double)FindResource("OUTMedium");
            editLabel.HorizontalOptions = LayoutOptions.End;
            // Values set directly on the label take precedence over matching setters in this
            // style.
            editLabel.Style = (Style)FindResource("ChatFlowLabelHeading");
            editLabel.Text = Icons.Pencil;
            editLabel.TextColor = (Color)FindResource("Primary");
            editLabel.VerticalOptions = LayoutOptions.Center;
            stack.Children.Add(editLabel);

            // The nesting is frame, then form field, then the row.
            formField.Content = stack;
            frame.Content = formField;
            return frame;
        }
    }
}
