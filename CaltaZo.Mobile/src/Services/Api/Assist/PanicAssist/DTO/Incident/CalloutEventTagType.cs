namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    /// <summary>
    /// The kind of tag put on a callout event.
    /// </summary>
    public class CalloutEventTagType
    {
        public int? Id { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
