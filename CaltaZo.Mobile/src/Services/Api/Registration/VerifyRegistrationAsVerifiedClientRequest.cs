/*
 * Body carrying only a policy number for registration verification.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public sealed class VerifyRegistrationAsVerifiedClientRequest
    {
        public string PolicyNumber { get; set; }
    }
}
