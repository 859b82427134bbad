/*
 * Layout direction for SummaryCardContent, with explicit values one and two.
 */
namespace ScreenDriver.Xamarin.Models.Enums
{
    public enum Orientation
    {
        Horizontal=1,
        Vertical=2
    }
}
