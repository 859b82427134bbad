/*
 * OTP login body: it inherits VerificationCode and PinId from VerifyOtpRequest and adds the
 * customer key, device id, token flags and an optional AuditType.
 */
using CaltaZo.Mobile.Services.Api.Registration;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class LoginWithOtpRequest : VerifyOtpRequest
    {
        public string CustomerDetailKey { get; set; }
        public LoginAuditType? AuditType { get; set; }
        public bool GenerateRefreshToken { get; set; }
        public bool GenerateBiometricToken { get; set; }
        public string DeviceId { get; set; }
    }
}
