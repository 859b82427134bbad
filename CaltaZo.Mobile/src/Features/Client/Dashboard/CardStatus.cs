/*
 * Card status values; Undefined is first, so it is also the default, zero.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public enum CardStatus
    {
        Undefined,
        Active,
        Upcoming,
        Expired,
        Pending
    }
}
