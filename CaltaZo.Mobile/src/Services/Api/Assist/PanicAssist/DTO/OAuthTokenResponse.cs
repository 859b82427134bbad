/*
 * Token grant: the access token, its lifetime as a long, and the token type.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class OAuthTokenResponse
    {
        public string accessToken { get; set; }
        public long expiresIn { get; set; }
        public string tokenType { get; set; }
    }
}
