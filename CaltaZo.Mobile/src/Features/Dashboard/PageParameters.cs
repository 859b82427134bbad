namespace CaltaZo.Mobile.Features.Dashboard
{
    /// <summary>
    /// Navigation parameter keys, as the receiving pages read them.
    /// </summary>
    public static class PageParameters
    {
        public const string ChatViewParameters = "ChatViewParameters";
        public const string FeatureType = "FeatureType";
    }
}
