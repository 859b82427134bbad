using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// An outlined form field: a box (OutlineColor border, FrameColor fill) holding its label
    /// (LabelText in LabelTextColor), the input (Content) and an optional icon at the right
    /// (IconImageSource, e.g. a chevron for fields that open a list); an underline when ShowLine,
    /// and the validation message (ErrorText) below when there is one.
    /// </summary>
    public class FormField : ContentView
    {
        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create(nameof(LabelText), typeof(string), typeof(FormField));

        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(FormField));

        public static readonly BindableProperty IconImageSourceProperty =
            BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(FormField));

        public static readonly BindableProperty OutlineColorProperty =
            BindableProperty.Create(nameof(OutlineColor), typeof(Color), typeof(FormField), Color.Transparent);

        public static readonly BindableProperty FrameColorProperty =
            BindableProperty.Create(nameof(FrameColor), typeof(Color), typeof(FormField), Color.Transparent);

        public static readonly BindableProperty LabelTextColorProperty =
            BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(FormField), Color.FromHex("#8C8C8C"));

        public static readonly BindableProperty ShowLineProperty =
            BindableProperty.Create(nameof(ShowLine), typeof(bool), typeof(FormField), false);

        public FormField()
        {
            ControlTemplate = new ControlTemplate(() =>
            {
                var label = new Label { FontSize = 12 };
                label.SetBinding(Label.TextProperty, SimpleFormField.TemplateBinding(nameof(LabelText)));
                label.SetBinding(Label.TextColorProperty, SimpleFormField.TemplateBinding(nameof(LabelTextColor)));

                var icon = new Image { HeightRequest = 15, WidthRequest = 15, VerticalOptions = LayoutOptions.Center };
                icon.SetBinding(Image.SourceProperty, SimpleFormField.TemplateBinding(nameof(IconImageSource)));

                var input = new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } } };
                input.Children.Add(new ContentPresenter(), 0, 0);
                input.Children.Add(icon, 1, 0);

                var frame = new Frame
                {
                    HasShadow = false,
                    CornerRadius = 10,
                    Padding = new Thickness(10, 5),
                    Content = new StackLayout { Spacing = 0, Children = { label, input } }
                };
                frame.SetBinding(Frame.BorderColorProperty, SimpleFormField.TemplateBinding(nameof(OutlineColor)));
                frame.SetBinding(BackgroundColorProperty, SimpleFormField.TemplateBinding(nameof(FrameColor)));

                var line = new BoxView { HeightRequest = 1, Color = Color.FromHex("#D9D9D9") };
                line.SetBinding(IsVisibleProperty, SimpleFormField.TemplateBinding(nameof(ShowLine)));

                return new StackLayout { Spacing = 2, Children = { frame, line, SimpleFormField.ErrorLabel() } };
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

        public ImageSource IconImageSource
        {
            get => (ImageSource)GetValue(IconImageSourceProperty);
            set => SetValue(IconImageSourceProperty, value);
        }

        public Color OutlineColor
        {
            get => (Color)GetValue(OutlineColorProperty);
            set => SetValue(OutlineColorProperty, value);
        }

        public Color FrameColor
        {
            get => (Color)GetValue(FrameColorProperty);
            set => SetValue(FrameColorProperty, value);
        }

        public Color LabelTextColor
        {
            get => (Color)GetValue(LabelTextColorProperty);
            set => SetValue(LabelTextColorProperty, value);
        }

        public bool ShowLine
        {
            get => (bool)GetValue(ShowLineProperty);
            set => SetValue(ShowLineProperty, value);
        }
    }
}
