/*
 * Credentials and device id that AccountService.Login posts to account/token/login.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class AccountLoginRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string DeviceId { get; set; }
        public bool GenerateBiometricToken { get; set; }
    }
}
