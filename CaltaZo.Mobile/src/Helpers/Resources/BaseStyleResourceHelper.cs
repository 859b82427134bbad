/*
 * Reads a typed value from the shared style resource proxy by key and returns default(T) when the
 * key is absent. A value of another type makes the cast throw InvalidCastException.
 */
using CaltaZo.Mobile.Resources;

namespace CaltaZo.Mobile.Helpers.Resources
{
    public static class BaseStyleResourceHelper
    {
        public static T GetResource<T>(string resourceKey)
        {
            if (BaseStyleResourceProxy.Instance.TryGetValue(resourceKey, out var resource))
                return (T) resource;

            return default;
        }
    }
}
