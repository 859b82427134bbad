using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Banking
{
    /// <summary>
    /// A square banking action: its image over its Title; a tap runs TapCommand.
    /// </summary>
    public class BankingButtonControl : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(BankingButtonControl));

        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(BankingButtonControl));

        public static readonly BindableProperty TapCommandProperty =
            BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(BankingButtonControl));

        public BankingButtonControl()
        {
            var image = new Image { HeightRequest = 30, HorizontalOptions = LayoutOptions.Center };
            image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));

            var title = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(TapCommand), source: this));

            var card = new Frame
            {
                HasShadow = false,
                CornerRadius = 10,
                Padding = 10,
                BackgroundColor = Color.FromHex("#3C2E5E"),
                Content = new StackLayout { Children = { image, title } }
            };
            card.GestureRecognizers.Add(tap);
            title.TextColor = Color.White;
            Content = card;
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }
    }
}
