/*
 * Body pairing a client identifier with the verification code to check.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public sealed class VerifyRegistrationAsClientRequest
    {
        public string Identifier { get; set; }
        public string VerificationCode { get; set; }
    }
}
