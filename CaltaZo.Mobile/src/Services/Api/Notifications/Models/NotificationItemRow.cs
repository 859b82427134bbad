/*
 * Pairs two notification items, left and right, into one row.
 */
namespace CaltaZo.Mobile.Services.Api.Notifications.Models;

public class NotificationItemRow
{
    public NotificationItem ItemLeft {get; set;}
    public NotificationItem ItemRight {get; set;}
}
