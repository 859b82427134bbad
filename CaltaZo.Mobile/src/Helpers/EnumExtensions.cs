using System;
using System.Reflection;

namespace CaltaZo.Mobile.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The EnumDescription attribute on the value's member, or null when it has none.
        /// </summary>
        public static EnumDescriptionAttribute GetDescriptionAttribute(this Enum value)
        {
            return value.GetType().GetField(value.ToString())?.GetCustomAttribute<EnumDescriptionAttribute>();
        }
    }
}
