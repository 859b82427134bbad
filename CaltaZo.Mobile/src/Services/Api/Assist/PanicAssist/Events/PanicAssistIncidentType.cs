namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events
{
    /// <summary>
    /// Kind of panic call-out, sent to analytics as its number.
    /// </summary>
    public enum PanicAssistIncidentType
    {
        Regular,
        Test
    }
}
