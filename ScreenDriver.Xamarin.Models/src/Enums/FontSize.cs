/*
 * Text sizes for TextStyle.Size; Default is zero, so an unset size is Default.
 */
namespace ScreenDriver.Xamarin.Models.Enums
{
    public enum FontSize
    {
        Default,
        Heading,
        Paragraph,
        Small,
        Medium
    }
}
