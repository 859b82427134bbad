/*
 * Holds the user's details between registration and login steps. RegistrationService fills the
 * personal fields and password from a non-client sign-up, and the account id with the
 * authentication and registration flags from a token response. It sets neither AccountVerified nor
 * the key, policy number and token strings.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    public sealed class UserInformation
    {
        public string IdNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ContactNumber { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Guid.Empty until one of the SetUserInformation overloads assigns it.
        /// </summary>
        public Guid AccountId { get; set; }
        public bool IsAuthenticated { get; set; }
        public bool AccountVerified { get; set; }
        public bool IsRegistered { get; set; }

        public string CustomerDetailKey { get; set; }
        public string PolicyNumber { get; set; }
        public string RefreshToken { get; set; }
        public string FingerprintToken { get; set; }
        public string AuthCode { get; set; }
    }
}
