using System.Collections;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A list of OUTAccordionSource sections (ItemsSource): each shows its heading and sub-heading,
    /// and a tap on the heading opens or closes its text.
    /// </summary>
    public class OUTAccordion : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(OUTAccordion), propertyChanged: (b, o, n) => ((OUTAccordion)b).Build());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        private void Build()
        {
            Children.Clear();
            if (ItemsSource == null)
                return;

            foreach (var item in ItemsSource)
            {
                if (item is OUTAccordionSource source)
                    Children.Add(CreateSection(source));
            }
        }

        private static View CreateSection(OUTAccordionSource source)
        {
            var content = new Label { Text = source.ContentItem, FontSize = 14, IsVisible = false, Margin = new Thickness(0, 5, 0, 10) };
            var header = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    new Label { Text = source.HeaderText, FontSize = 16, FontAttributes = FontAttributes.Bold },
                    new Label { Text = source.SubHeaderText, FontSize = 12, IsVisible = !string.IsNullOrEmpty(source.SubHeaderText) }
                }
            };
            header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => content.IsVisible = !content.IsVisible) });

            return new StackLayout
            {
                Padding = new Thickness(20, 10),
                Children = { header, content, new BoxView { HeightRequest = 1, Color = Color.FromHex("#D9D9D9") } }
            };
        }
    }
}
