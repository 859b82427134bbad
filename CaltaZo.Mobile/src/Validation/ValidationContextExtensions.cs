/*
 * Reads a named property from the object being validated. It returns default(T) when the property
 * is missing or its declared type is not exactly T, for example an int property read as long.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace CaltaZo.Mobile.Validation
{
    public static class ValidationContextExtensions
    {
        public static T GetPropertyFromObjectInstance<T>(this ValidationContext context, string propertyName)
        {
            var prop = context.ObjectType.GetRuntimeProperty(propertyName);
            if (prop == null) return default(T);

            var propType = prop.PropertyType;

            if (propType != typeof(T)) return default(T);

            return (T)prop.GetValue(context.ObjectInstance);
        }
    }
}
