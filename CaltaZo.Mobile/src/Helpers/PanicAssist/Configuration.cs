/*
 * Two compile-time string constants, a client id and a key, used by panic-assist code.
 */
namespace CaltaZo.Mobile.Helpers.PanicAssist
{
    public static class Configuration
    {
        public const string CLIENT_ID = "YOUR_CLIENT_ID";
        public const string AURA_KEY = "YOUR_AURA_KEY";
    }
}
