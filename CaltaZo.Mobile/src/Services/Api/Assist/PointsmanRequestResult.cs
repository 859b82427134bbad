namespace CaltaZo.Mobile.Services.Api.Assist
{
    /// <summary>
    /// Success false carries the reason in Message.
    /// </summary>
    public class PointsmanRequestResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
