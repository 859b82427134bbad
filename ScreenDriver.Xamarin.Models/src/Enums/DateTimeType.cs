/*
 * Picks date or time mode; Date is zero, so an unset Type means Date.
 */
namespace ScreenDriver.Xamarin.Models.Enums
{
    public enum DateTimeType
    {
        Date = 0,
        Time = 1
    }
}
