/*
 * Checks that a property's value equals the value of another property, which is named by string
 * and read by reflection from the object being validated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Globalization;

namespace CaltaZo.Mobile.Validation
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class CompareAttribute : ValidationAttribute
    {
        public string OtherProperty { get; private set; }

        public CompareAttribute(string otherProperty) : base("'{0}' and '{1}' have values that do not match.")
        {
            OtherProperty = otherProperty;
        }

        /// <summary>
        /// Fills '{0}' with the display name of the property being validated and '{1}' with
        /// OtherProperty exactly as given, for example "'Confirm' and 'Password' have values that
        /// do not match."
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name, OtherProperty);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (validationContext == null)
            {
                throw new ArgumentNullException("validationContext");
            }

            // Looked up on the runtime type of the object, so a property declared on a derived
            // type is found too. If no such property exists, the result below carries no member
            // names.
            PropertyInfo otherProperty = validationContext.ObjectType.GetRuntimeProperty(OtherProperty);

            if (otherProperty == null)
            {
                return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "Could not find a property named '{0}'.", OtherProperty));
            }

            // object.Equals treats two nulls as equal and compares boxed values by value, so 5 and
            // 5 match.
            if (!object.Equals(otherProperty.GetValue(validationContext.ObjectInstance), value))
            {
                var memberNames = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
            }

            return ValidationResult.Success;
        }
    }
}
