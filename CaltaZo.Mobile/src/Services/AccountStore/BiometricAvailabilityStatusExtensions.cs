/*
 * Maps each biometric unavailability reason to the message shown to the user, so callers need no
 * switch of their own.
 */
namespace CaltaZo.Mobile.Services.AccountStore
{
    public static class BiometricAvailabilityStatusExtensions
    {
        /// <summary>
        /// Each of the six members has its own text; a value outside them, such as an integer cast
        /// to the enum, falls through to an empty string.
        /// </summary>
        public static string ErrorText(this BiometricAvailabilityStatus status)
        {
            switch (status)
            {
                case BiometricAvailabilityStatus.NoPermission:
                    return "Biometric scanner permission has not been granted.";
                case BiometricAvailabilityStatus.NoSensor:
                    return "Biometric scanner not detected.";
                case BiometricAvailabilityStatus.NotEnrolled:
                    return "Biometric authentication has not been set up on this device. Please do this before attempting to use this feature in the app.";
                case BiometricAvailabilityStatus.Unknown:
                    return "We are unable to set up your biometric login on this device.";
                case BiometricAvailabilityStatus.NoApi:
                    return "This device's software does not support biometric scanning.";
                case BiometricAvailabilityStatus.LockedOut:
                    return "Access to the biometric scanner is temporarily blocked due to too many failed attempts.";
            }

            return string.Empty;
        }
    }
}
