namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class AuraClientTokenDetails
    {
        public long CustomerId { get; set; }
        public string AccessToken { get; set; }
        public bool HasMedicalAidDetails { get; set; }
    }
}
