/*
 * Response carrying an access token together with a fingerprint token, username and identity key.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class FingerprintTokenResponse
    {
        public string AccessToken { get; set; }
        public string FingerprintToken { get; set; }
        public string Username { get; set; }
        public string IdentityKey { get; set; }
    }
}
