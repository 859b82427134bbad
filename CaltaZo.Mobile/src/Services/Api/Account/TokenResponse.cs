/*
 * Token and profile data returned by the login and refresh endpoints and deserialized by
 * AccountService.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class TokenResponse
    {
        /// <summary>
        /// Login and LoginRefresh copy this into the shared auth provider.
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// The background refresh routine saves this to secure storage under RefreshToken after
        /// each renewal.
        /// </summary>
        public string RefreshToken { get; set; }
        public string FingerprintToken { get; set; }
        public bool RegistrationRequired { get; set; }
        public bool IsClient { get; set; }
        public bool IsEmployee { get; set; }
        public string UserId { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Email { get; set; }
        public string MobilePrefix { get; set; }
        public string MobileNumber { get; set; }
        public bool SmartDriveRegistered { get; set; }
        public bool HasRSAID { get; set; }
        public string IdNumber { get; set; }
        public string Title { get; set; }
        public string AuthCode { get; set; }
        public string AnalyticsUserId { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Lifetime in seconds; adding 3600 to the local time sets the provider's ExpiryDate one
        /// hour ahead.
        /// </summary>
        public int ExpiresIn { get; set; }
    }
}
