using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;

namespace CaltaZo.Mobile.Validation
{
    /// <summary>
    /// The property is required (as RequiredAttribute) while another property of the same object
    /// equals DesiredValue, or, with IsInverted, while it does not. A null other value counts as
    /// an empty string when DesiredValue is a string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed class RequiredIfAttribute : ValidationAttribute
    {
        private readonly RequiredAttribute _required = new RequiredAttribute();

        public RequiredIfAttribute(string propertyName, object desiredValue, string errorMessage = null)
        {
            PropertyName = propertyName;
            DesiredValue = desiredValue;

            if (errorMessage != null)
            {
                ErrorMessage = errorMessage;
            }
        }

        public string PropertyName { get; }

        public object DesiredValue { get; }

        public bool IsInverted { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            PropertyInfo otherProperty = validationContext.ObjectType.GetRuntimeProperty(PropertyName);

            if (otherProperty == null)
            {
                return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "Could not find a property named '{0}'.", PropertyName));
            }

            var otherValue = otherProperty.GetValue(validationContext.ObjectInstance);

            if (otherValue == null && DesiredValue is string)
            {
                otherValue = string.Empty;
            }

            var isRequired = Equals(otherValue, DesiredValue) != IsInverted;

            if (isRequired && !_required.IsValid(value))
            {
                var memberNames = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
            }

            return ValidationResult.Success;
        }
    }
}
