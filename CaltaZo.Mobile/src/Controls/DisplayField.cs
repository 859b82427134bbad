using CaltaZo.Mobile.Converters;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A read-only detail: a small Heading over its value, given as Text (in TextColor) or, for a
    /// formatted value such as an amount, as Content.
    /// </summary>
    public class DisplayField : ContentView
    {
        public static readonly BindableProperty HeadingProperty =
            BindableProperty.Create(nameof(Heading), typeof(string), typeof(DisplayField));

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(DisplayField));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(DisplayField), Color.FromHex("#3C2E5E"));

        public DisplayField()
        {
            ControlTemplate = new ControlTemplate(() =>
            {
                var heading = new Label { FontSize = 12, TextColor = Color.FromHex("#8C8C8C") };
                heading.SetBinding(Label.TextProperty, SimpleFormField.TemplateBinding(nameof(Heading)));

                var text = new Label { FontSize = 14 };
                text.SetBinding(Label.TextProperty, SimpleFormField.TemplateBinding(nameof(Text)));
                text.SetBinding(Label.TextColorProperty, SimpleFormField.TemplateBinding(nameof(TextColor)));
                text.SetBinding(IsVisibleProperty, SimpleFormField.TemplateBinding(nameof(Text), new IsNotEmptyStringConverter()));

                return new StackLayout { Spacing = 2, Children = { heading, text, new ContentPresenter() } };
            });
        }

        public string Heading
        {
            get => (string)GetValue(HeadingProperty);
            set => SetValue(HeadingProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }
}
