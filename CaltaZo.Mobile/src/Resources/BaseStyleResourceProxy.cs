/*
 * Holds one style dictionary, built in the static constructor and shared by every caller.
 */
namespace CaltaZo.Mobile.Resources
{
    public sealed class BaseStyleResourceProxy
    {
        private static readonly BaseStyleResourceDictionary _instance;

        static BaseStyleResourceProxy()
        {
            _instance = new BaseStyleResourceDictionary();
        }

        private BaseStyleResourceProxy() { }

        /// <summary>
        /// Each read returns that same dictionary object.
        /// </summary>
        public static BaseStyleResourceDictionary Instance { get => _instance; }
    }
}
