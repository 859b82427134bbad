namespace CaltaZo.Mobile.Services.Api.WorkingHours
{
    /// <summary>
    /// When the call centre can be reached on some days, e.g. "Monday to Friday", "08:00",
    /// "17:00".
    /// </summary>
    public class WorkingHours
    {
        public string Description { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }
}
