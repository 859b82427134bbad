// Stand-in for Microsoft.AppCenter (AppCenter, CustomProperties): keeps the user id and custom
// properties the app sets, as the service would hold them.
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly object s_lock = new object();

        public static string UserId { get; private set; }

        /// <summary>
        /// The custom properties as the service holds them after every SetCustomProperties call.
        /// </summary>
        public static Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public static void SetUserId(string userId)
        {
            lock (s_lock)
            {
                UserId = userId;
            }
        }

        public static void SetCustomProperties(CustomProperties customProperties)
        {
            lock (s_lock)
            {
                foreach (var change in customProperties.Changes)
                {
                    if (change.Value == null)
                    {
                        Properties.Remove(change.Key);
                    }
                    else
                    {
                        Properties[change.Key] = change.Value;
                    }
                }
            }
        }
    }

    public class CustomProperties
    {
        /// <summary>
        /// Key to new value; a null value clears the property.
        /// </summary>
        internal Dictionary<string, string> Changes { get; } = new Dictionary<string, string>();

        public CustomProperties Set(string key, string value)
        {
            Changes[key] = value;
            return this;
        }

        public CustomProperties Clear(string key)
        {
            Changes[key] = null;
            return this;
        }
    }
}
