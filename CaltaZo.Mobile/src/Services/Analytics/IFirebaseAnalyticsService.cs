namespace CaltaZo.Mobile.Services.Analytics
{
    /// <summary>
    /// Analytics sent to Firebase; the platform implements it and registers it with the other
    /// analytics services that CombinedAnalyticsService forwards to.
    /// </summary>
    public interface IFirebaseAnalyticsService : IAnalyticsService
    {
    }
}
