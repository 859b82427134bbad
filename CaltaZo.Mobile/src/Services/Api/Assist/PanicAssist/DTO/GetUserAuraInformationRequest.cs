/*
 * Request body carrying one AuthCode, typed as a string here.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class GetUserAuraInformationRequest
    {
        public string AuthCode { get; set; }
    }
}
