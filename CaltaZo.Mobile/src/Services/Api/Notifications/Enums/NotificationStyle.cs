namespace CaltaZo.Mobile.Services.Api.Notifications.Enums
{
    /// <summary>
    /// Represents the various styles of notification items that are available. will determine the style and behaviours.
    /// </summary>
    public enum NotificationStyle
    {
        /// <summary>
        /// The style decides both the look and the behaviour of an item.
        /// </summary>
        MarketingBanner,
        Notification,
        DynamicContent
    }
}
