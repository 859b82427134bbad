/*
 * Outcome of a windscreen claim: authorized, submitted, or failed with an error.
 */
namespace CaltaZo.Mobile.Services.Api.Windscreen
{
    public enum WindscreenClaimStatus
    {
        Authorized,
        Submitted,
        Error
    }
}
