/*
 * One text run with an optional model path, style, icon and line break; an unset LineBreakStyle is
 * zero, which matches no member.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class TextBlockItem
    {
        public string Text { get; set; }
        public string ModelPath { get; set; }
        public TextStyle Style { get; set; }
        public bool HasLineBreak { get; set; }
        public LineBreakStyle LineBreakStyle { get; set; }
        public string Icon { get; set; }
    }
}
