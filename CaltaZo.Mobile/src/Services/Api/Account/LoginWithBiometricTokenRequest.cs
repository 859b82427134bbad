/*
 * Login request using a biometric token, identity key and device id; a flag asks for a refresh
 * token as well.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class LoginWithBiometricTokenRequest
    {
        public Guid BiometricToken { get; set; }
        public string DeviceId { get; set; }
        public Guid IdentityKey { get; set; }
        public bool GenerateRefreshToken { get; set; }
    }
}
