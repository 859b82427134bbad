namespace CaltaZo.Mobile.Services.Analytics
{
    /// <summary>
    /// Content types of content-view events.
    /// </summary>
    public static class SegmentEventConstants
    {
        public const string Risks = "Risks";
    }
}
