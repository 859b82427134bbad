/*
 * Reads a public property named Instance from the object's runtime type and returns it as T; a
 * missing property, or a value of another type, gives null.
 */
using System.Reflection;

namespace CaltaZo.Mobile.Droid.Helpers
{
    public static class ObjectTypeHelper
    {
        public static T Cast<T>(this Java.Lang.Object obj) where T : class
        {
            PropertyInfo? prop = obj.GetType().GetProperty("Instance");

            if (prop != null)
            {
                return prop.GetValue(obj, null) as T;
            }

            return default(T);
        }
    }
}
