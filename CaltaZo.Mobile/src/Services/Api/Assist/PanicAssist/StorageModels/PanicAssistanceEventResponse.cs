namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels
{
    public class PanicAssistanceEventResponse
    {
        public bool IsSuccessful { get; set; }
        public string ResponseMessage { get; set; }
    }
}
