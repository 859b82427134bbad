using CaltaZo.Mobile.Converters;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A form field: its label (LabelText, hidden by ShowLabel false), the input it holds as
    /// Content, an underline when ShowLine, and the validation message (ErrorText) in red below,
    /// shown only when there is one.
    /// </summary>
    public class SimpleFormField : ContentView
    {
        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create(nameof(LabelText), typeof(string), typeof(SimpleFormField));

        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(SimpleFormField));

        public static readonly BindableProperty ShowLineProperty =
            BindableProperty.Create(nameof(ShowLine), typeof(bool), typeof(SimpleFormField), false);

        public static readonly BindableProperty ShowLabelProperty =
            BindableProperty.Create(nameof(ShowLabel), typeof(bool), typeof(SimpleFormField), true);

        public SimpleFormField()
        {
            ControlTemplate = new ControlTemplate(() =>
            {
                var label = new Label { FontSize = 12, TextColor = Color.FromHex("#8C8C8C") };
                label.SetBinding(Label.TextProperty, TemplateBinding(nameof(LabelText)));
                label.SetBinding(IsVisibleProperty, TemplateBinding(nameof(ShowLabel)));

                var line = new BoxView { HeightRequest = 1, Color = Color.FromHex("#D9D9D9") };
                line.SetBinding(IsVisibleProperty, TemplateBinding(nameof(ShowLine)));

                return new StackLayout
                {
                    Spacing = 2,
                    Children = { label, new ContentPresenter(), line, ErrorLabel() }
                };
            });
        }

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        public bool ShowLine
        {
            get => (bool)GetValue(ShowLineProperty);
            set => SetValue(ShowLineProperty, value);
        }

        public bool ShowLabel
        {
            get => (bool)GetValue(ShowLabelProperty);
            set => SetValue(ShowLabelProperty, value);
        }

        /// <summary>
        /// A binding to a property of the field from inside its template.
        /// </summary>
        internal static Binding TemplateBinding(string path, IValueConverter converter = null) =>
            new Binding(path, source: RelativeBindingSource.TemplatedParent, converter: converter);

        /// <summary>
        /// The red message under a field, bound to the field's ErrorText and shown only when set.
        /// </summary>
        internal static Label ErrorLabel()
        {
            var error = new Label { FontSize = 12, TextColor = Color.FromHex("#E2231A") };
            error.SetBinding(Label.TextProperty, TemplateBinding("ErrorText"));
            error.SetBinding(IsVisibleProperty, TemplateBinding("ErrorText", new IsNotEmptyStringConverter()));
            return error;
        }
    }
}
