/*
 * Body pairing an identity number with a verification code.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public sealed class VerifyRegistrationAsNonClientRequest
    {
        public string IdentityNumber { get; set; }
        public string VerificationCode { get; set; }
    }
}
