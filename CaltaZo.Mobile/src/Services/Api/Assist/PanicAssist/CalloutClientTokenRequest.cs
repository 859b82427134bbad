namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class CalloutClientTokenRequest
    {
        public double CustomerId { get; set; }
    }
}
