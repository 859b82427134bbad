using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;

namespace CaltaZo.Mobile.Validation
{
    /// <summary>
    /// CannotBeEmpty applied only while another property of the same object equals DesiredValue:
    /// the value must then be a collection with at least one item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CannotBeEmptyIfAttribute : ValidationAttribute
    {
        public CannotBeEmptyIfAttribute(string propertyName, object desiredValue)
        {
            PropertyName = propertyName;
            DesiredValue = desiredValue;
        }

        public string PropertyName { get; }

        public object DesiredValue { get; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            PropertyInfo otherProperty = validationContext.ObjectType.GetRuntimeProperty(PropertyName);

            if (otherProperty == null)
            {
                return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "Could not find a property named '{0}'.", PropertyName));
            }

            if (!Equals(otherProperty.GetValue(validationContext.ObjectInstance), DesiredValue))
            {
                return ValidationResult.Success;
            }

            if (value is IEnumerable list && list.GetEnumerator().MoveNext())
            {
                return ValidationResult.Success;
            }

            var memberNames = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;
            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
        }
    }
}
