namespace CaltaZo.Mobile.Services.Analytics
{
    /// <summary>
    /// Campaign attribution values taken from UTM parameters; any field may be null when its
    /// parameter was absent.
    /// </summary>
    public class CampaignDetails
    {
        public string Source { get; set; }
        public string Medium { get; set; }
        public string Campaign { get; set; }
        public string Term { get; set; }
        public string Content { get; set; }
        public string AclId { get; set; }
        public string Cp1 { get; set; }
    }
}
