/*
 * Placement of a notification item: start, end or fill. Start is 0.
 */
namespace CaltaZo.Mobile.Services.Api.Notifications.Models
{
    public enum NotificationItemLayout
    {
        Start,
        End,
        Fill
    }
}
