/*
 * Provides static factories for the flow's styled labels. Each text variant goes through GetLabel,
 * which looks up a Style by key through BaseStyleResourceHelper and sets the text and margin. The
 * variants differ only in style key and margin, except that the link variant also centres the
 * text, sets a colour and adds a tap command. GetRoundLabel builds a circular badge instead of a
 * plain label.
 */
using CaltaZo.Mobile.Helpers.Resources;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public static class LabelControl
    {
        public static Label GetTextLabel(string text)
        {
            return GetLabel(text, ControlStyles.LabelBaseStyle, new Thickness(5, 3, 0, 0));
        }

        public static View GetJumboLabel(string text)
        {
            return GetLabel(text, ControlStyles.JumboLabel, new Thickness(30, 0, 30, 0));
        }

        public static View GetSubHeadingLabel(string text)
        {
            return GetLabel(text, ControlStyles.SubHeadingLabel, new Thickness(30, 0, 30, 0));
        }

        /// <summary>
        /// Tapping the label runs the given command. The label reuses the SubHeadingLabel style
        /// with extra top and bottom margin.
        /// </summary>
        public static View GetLinkLabel(string text, ICommand tsAndCsCommand)
        {
            var tapGestureRecognizer = new TapGestureRecognizer()
            {
                Command = tsAndCsCommand
            };

            var label = GetLabel(text, ControlStyles.SubHeadingLabel, new Thickness(30, 10, 30, 30));
            label.HorizontalTextAlignment = TextAlignment.Center;
            label.TextColor = BaseStyleResourceHelper.GetResource<Color>(ControlStyles.SummaryCardTitleColor);
            label.GestureRecognizers.Add(tapGestureRecognizer);

            return label;
        }

        private static Label GetLabel(string text, string style, Thickness margin)
        {
            var label = new Label()
            {
                Text = text,
                Style = BaseStyleResourceHelper.GetResource<Style>(style),
                Margin = margin
            };
            return label;
        }

        /// <summary>
        /// Equal width and height with a corner radius of half the size make the frame a circle.
        /// The padding argument only shrinks the font: with the defaults, size 25 and padding 12
        /// give a 13-point font, while the frame's own padding stays 0.
        /// </summary>
        public static View GetRoundLabel(string bulletSymbol, Color backgroundColor, Style textStyle, double size = 25, double padding = 12)
        {
            var roundedCorner = new Frame
            {
                WidthRequest = size,
                HeightRequest = size,
                CornerRadius = (float)size / 2,
                Padding = 0,
                BackgroundColor = backgroundColor,
                Content = new Label()
                {
                    Style = textStyle,
                    FontSize = size - padding,
                    Text = bulletSymbol,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center
                },
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                HasShadow = false
            };

            return roundedCorner;
        }
    }
}
