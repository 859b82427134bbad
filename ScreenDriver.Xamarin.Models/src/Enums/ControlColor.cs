/*
 * Four control colour styles, numbered from one, so zero matches no member.
 */
namespace ScreenDriver.Xamarin.Models.Enums
{
    public enum ControlColor
    {
        Primary = 1,
        Secondary,
        PrimaryOutline,
        SecondaryOutline
    }
}
