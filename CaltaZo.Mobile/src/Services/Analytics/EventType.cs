/*
 * Analytics call kinds, each named after an IAnalyticsService method. Numbering starts at 1, so 0
 * matches no member.
 */
namespace CaltaZo.Mobile.Services.Analytics
{
    public enum EventType
    {
        SetUserId = 1,
        SetUserProperty,
        SetUserKey,
        TrackScreen,
        TrackEvent,
        TrackLoginEvent,
        TrackSignUpEvent,
        TrackContentViewEvent,
        TrackSearchEvent,
        TrackInviteEvent,
        TrackPurchase
    }
}
