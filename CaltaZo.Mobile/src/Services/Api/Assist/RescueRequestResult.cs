namespace CaltaZo.Mobile.Services.Api.Assist
{
    /// <summary>
    /// Success true carries the case number; false carries the reason in Message.
    /// </summary>
    public class RescueRequestResult
    {
        public bool Success { get; set; }
        public string CaseNumber { get; set; }
        public string Message { get; set; }
    }
}
