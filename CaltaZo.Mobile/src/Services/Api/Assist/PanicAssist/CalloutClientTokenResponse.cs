namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class CalloutClientTokenResponse
    {
        public string AccessToken { get; set; }
    }
}
