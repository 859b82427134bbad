/*
 * Holds one item with a title, a description and a layout value.
 */
namespace CaltaZo.Mobile.Services.Api.Notifications.Models;

public sealed class NotificationItem
{
    public string Title { get; set; }
    public string Description { get; set; }
    public NotificationItemLayout Layout { get; set; }
}
