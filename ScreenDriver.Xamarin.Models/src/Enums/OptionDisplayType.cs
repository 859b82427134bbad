/*
 * How option lists render; numbered from one, so zero matches no member.
 */
namespace ScreenDriver.Xamarin.Models.Enums
{
    public enum OptionDisplayType
    {
        Dropdown=1,
        Checkbox,
        Button
    }
}
