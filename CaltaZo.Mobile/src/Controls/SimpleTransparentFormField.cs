using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// Holds an input (its Content) with no label or line, and its validation message (ErrorText)
    /// below when there is one.
    /// </summary>
    public class SimpleTransparentFormField : ContentView
    {
        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(SimpleTransparentFormField));

        public SimpleTransparentFormField()
        {
            ControlTemplate = new ControlTemplate(() => new StackLayout
            {
                Spacing = 2,
                Children = { new ContentPresenter(), SimpleFormField.ErrorLabel() }
            });
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }
    }
}
