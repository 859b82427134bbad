/*
 * Renders a block of rich text from metadata items inside a card, with an optional round bullet
 * beside it and an optional heading above it. Each item becomes a span, with text from the data
 * model when its model path holds a value and from the item's literal text otherwise. The item's
 * size, colour and weight values are mapped to resource-dictionary values. Items with a line break
 * add one or two newlines. GetView must load the metadata field before GetFormattedString reads
 * it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.ServiceHelpers;

using ScreenDriver.Xamarin.Models.Enums;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class TextBlockControl : FlowControlBase
    {
        /// <summary>
        /// Set by GetView and read by GetFormattedString; it is null until GetView runs.
        /// </summary>
        private TextBlockControlMetadata _metadata;

        public TextBlockControl(IEnumerable<Type> validatorTypes) : base(validatorTypes)
        {
        }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            _metadata = GetMetadata<TextBlockControlMetadata>();
            var staticTextLabel = new Label
            {
                Style = (Style)BaseStyleResourceDictionary["ChatFlowLabelParagraph"],
                FormattedText = GetFormattedString()
            };

            View view = staticTextLabel;
            // A non-zero BulletSymbol puts its text in a round label, built with 25 and 12, beside
            // the text. The text then gets a small left and top margin.
            if (_metadata.BulletSymbol != 0)
            {
                staticTextLabel.Margin = new Thickness(5, 3, 0, 0);
                view = GetHorizontalLayout(LabelControl.GetRoundLabel(_metadata.BulletSymbol.ToString(),
                    (Color)BaseStyleResourceDictionary["Primary"], (Style)BaseStyleResourceDictionary["ChatFlowLabelWhite"],
                    25, 12), staticTextLabel);
            }

            // A non-empty definition label adds a heading above the text, or above the bulleted
            // row, inside the layout from GetLayout.
            if (!string.IsNullOrEmpty(_controlDefinition.Label))
            {
                var mainLayout = GetLayout();
                mainLayout.Children.Add(new Label
                {
                    Text = _controlDefinition.Label,
                    Style = (Style)BaseStyleResourceDictionary["ChatFlowLabelHeading"],
                    Margin = new Thickness(0, 0, 0, 10)
                });
                mainLayout.Children.Add(view);
                view = mainLayout;
            }

            return await Task.FromResult(GetMaterialCard(view));
        }

        private FormattedString GetFormattedString()
        {
            var formattedString = new FormattedString();
            foreach (var item in _metadata.TextBlockItems)
            {
                formattedString.Spans.Add(GetStyledSpan(item));
                if (item.HasLineBreak)
                {
                    // Break adds one newline; any other LineBreakStyle adds two, which leaves a
                    // blank line.
                    formattedString.Spans.Add(new Span { Text = item.LineBreakStyle == LineBreakStyle.Break ? Environment.NewLine :
                        Environment.NewLine + Environment.NewLine });
                }
            }

            return formattedString;
        }

        private Span GetStyledSpan(TextBlockItem item)
        {
            var span = new Span()
            {
                Text = _dataModel.KeyExistsWithValue(item.ModelPath) ? _dataModel[item.ModelPath].ToString() : item.Text
            };
            // Items with no style keep the span's default size, colour and font.
            if (!(item.Style is null))
            {
                span.FontSize = GetFontSize(item.Style.Size);
                span.ForegroundColor = GetFontColour(item.Style.Colour);
                span.FontFamily = GetFontFamily(item.Style.Weight);
            }

            return span;
        }

        /// <summary>
        /// Darker and Dark map to the secondary colour resources; Default, null and any other value
        /// give Color.Default.
        /// </summary>
        private Color GetFontColour(FontColor? colour)
        {
            if (colour.HasValue && colour.HasValue)
            {
                switch (colour.Value)
                {
                    case FontColor.Darker:
                        return (Color)BaseStyleResourceDictionary["SecondaryDarker"];
                    case FontColor.Dark:
                        return (Color)BaseStyleResourceDictionary["Secondary"];
                    case FontColor.Default:
                        return Color.Default;
                }
            }

            return Color.Default;
        }

        /// <summary>
        /// Default and Small use OUTSmall and Medium uses OUTMedium; null and any other value fall
        /// back to OUTSmall.
        /// </summary>
        private double GetFontSize(FontSize? size)
        {
            if (size.HasValue && size.HasValue)
            {
                switch (size.Value)
                {
                    case FontSize.Default:
                    case FontSize.Small:
                        return (double)BaseStyleResourceDictionary["OUTSmall"];
                    case FontSize.Medium:
                        return (double)BaseStyleResourceDictionary["OUTMedium"];
                }
            }

            return (double)BaseStyleResourceDictionary["OUTSmall"];
        }

        /// <summary>
        /// Only FontWeight.Medium selects SemiBold, and every other weight, or null, gives
        /// UltraLight. The OnPlatform cast turns into the current platform's string through its
        /// implicit conversion.
        /// </summary>
        private string GetFontFamily(FontWeight? weight)
        {
            if (weight.HasValue)
            {
                if (weight.HasValue && weight.Value == FontWeight.Medium)
                    return (OnPlatform<string>)BaseStyleResourceDictionary["SemiBold"];
                else
                    return (OnPlatform<string>)BaseStyleResourceDictionary["UltraLight"];
            }

            return (OnPlatform<string>)BaseStyleResourceDictionary["UltraLight"];
        }
    }
}
