namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels
{
    public class CustomerUpdateResponseSuccess
    {
        public bool IsSuccessful { get; set; }
        public string ResponseMessage { get; set; }
    }
}
