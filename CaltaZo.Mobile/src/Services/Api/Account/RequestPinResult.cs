/*
 * Holds the PIN id returned by a PIN request, which the later confirm call takes.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class RequestPinResult
    {
        public string PinId { get; set; }
    }
}
