namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    /// <summary>
    /// The responder's estimated time of arrival; Duration is the text shown, Seconds the value.
    /// </summary>
    public class CalloutResponseEta
    {
        public string Duration { get; set; }
        public double? Seconds { get; set; }
    }
}
