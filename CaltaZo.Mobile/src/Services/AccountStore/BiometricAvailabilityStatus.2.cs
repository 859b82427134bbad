/*
 * Outcomes a biometric availability check can report. Available comes first, so it is 0 and the
 * default value.
 */
namespace CaltaZo.Mobile.Services.AccountStore
{
    public enum BiometricAvailabilityStatus
    {
        Available,
        NoPermission,
        NoSensor,
        NotEnrolled,
        NoApi,
        Unknown,
        LockedOut,
        NoData,
        NoFallback,
        EnrolmentChanged,
        VerificationFailed
    }
}
