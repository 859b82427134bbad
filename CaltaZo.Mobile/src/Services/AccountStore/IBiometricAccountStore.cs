/*
 * Stores a token behind biometric authentication. Save and FindAccount take the same optional
 * dialog texts and fallback flag, Delete and RemoveLegacyAccount clear entries, and
 * CanAuthenticate returns a BiometricAvailabilityStatus.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.AccountStore
{
    public interface IBiometricAccountStore
    {
        /// <summary>
        /// Returns the stored token as a string. allowFallback defaults to false, so a caller must
        /// pass true explicitly to request the fallback option.
        /// </summary>
        Task<string> FindAccount(
            string dialogTitle = "Biometric Authentication",
            string dialogMessage = "Please authenticate to log in.",
            bool allowFallback = false,
            string cancelTitle = "Cancel",
            string fallbackTitle = "Fallback method");
        Task Save(
            string token,
            string dialogTitle = "Biometric Authentication",
            string dialogMessage = "Please authenticate to log in.",
            bool allowFallback = false,
            string cancelTitle = "Cancel",
            string fallbackTitle = "Fallback method");
        void Delete();
        BiometricAvailabilityStatus CanAuthenticate(bool isEnabled);
        void RemoveLegacyAccount();
    }
}
