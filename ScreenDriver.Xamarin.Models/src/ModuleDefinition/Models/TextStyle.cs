/*
 * Font size, colour and weight for a text item; each defaults to its Default member.
 */
using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class TextStyle
    {
        public FontSize Size { get; set; }
        public FontColor Colour { get; set; }
        public FontWeight Weight { get; set; }
    }
}
