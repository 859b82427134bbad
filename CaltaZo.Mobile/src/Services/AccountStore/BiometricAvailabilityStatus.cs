/*
 * Reasons biometric login cannot be used on the device.
 */
namespace CaltaZo.Mobile.Services.AccountStore
{
    public enum BiometricAvailabilityStatus
    {
        NotEnrolled,
        NoPermission,
        NoSensor,
        Unknown,
        NoApi,
        LockedOut
    }
}
