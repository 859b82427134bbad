namespace CaltaZo.Mobile.Features.Feedback
{
    /// <summary>
    /// What a rating is about; the rating control picks its phrases and analytics by it.
    /// </summary>
    public class FeedbackParameters
    {
        public FeedbackFeatureType FeatureType { get; set; }
    }
}
