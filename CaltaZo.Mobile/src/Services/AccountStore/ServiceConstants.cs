/*
 * Service identifier strings that keep the user account store apart from the fingerprint account
 * store.
 */
namespace CaltaZo.Mobile.Services.AccountStore
{
    public static class ServiceConstants
    {
        public const string UserAccountStoreServiceId = "OUT";
        public const string FingerprintAccountStoreServiceId = "FINGERPRINT";
    }
}
