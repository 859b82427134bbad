/*
 * Body that LoginRefresh posts to account/token/refresh, holding the stored refresh token, the
 * auth code and this device's id.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class AccountTokenRefreshRequest
    {
        public string RefreshTokenId { get; set; }
        public string DeviceId { get; set; }
        public string AuthCode { get; set; }
        public bool GenerateBiometricToken { get; set; }
    }
}
