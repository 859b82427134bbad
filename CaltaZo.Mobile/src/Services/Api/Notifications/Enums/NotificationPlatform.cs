namespace CaltaZo.Mobile.Services.Api.Notifications.Enums
{
    /// <summary>
    /// Represents the platform that a notification is available on.
    /// </summary>
    public enum NotificationPlatform
    {
        /// <summary>
        /// Has the value 0, so an unset value means any platform.
        /// </summary>
        AnyPlatform,
        AppOnly,
        PortalOnly,
    }
}
