/*
 * Carries the single auth code string returned by the SmartDrive authcode request.
 */
namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class AuthorizationCodeResult
    {
        public string AuthCode { get; set; }
    }
}
