/*
 * Fails validation when another named property currently holds true. The value of the decorated
 * property itself is never read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Globalization;

namespace CaltaZo.Mobile.Validation
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ContactControlCustomAttribute : ValidationAttribute
    {
        public string OtherProperty { get; }

        /// <summary>
        /// An empty or null errorMessage falls back to the default text.
        /// </summary>
        public ContactControlCustomAttribute(string otherProperty, string errorMessage = null) : base(string.IsNullOrEmpty(errorMessage) ? "You can only add a person once." : errorMessage)
        {
            OtherProperty = otherProperty;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (validationContext == null)
            {
                throw new ArgumentNullException("validationContext");
            }

            PropertyInfo otherProperty = validationContext.ObjectType.GetRuntimeProperty(OtherProperty);

            if (otherProperty == null)
            {
                return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "Could not find a property named '{0}'.", OtherProperty));
            }

            // bool.TryParse ignores case and surrounding whitespace, so "True" and " true " both
            // count. A value that does not parse, such as "yes", counts as false and passes.
            if (bool.TryParse(otherProperty.GetValue(validationContext.ObjectInstance).ToString(), out bool parsedResult) && parsedResult)
            {
                // ErrorMessageString is returned without formatting and without member names,
                // unlike the other validators here.
                return new ValidationResult(ErrorMessageString);
            }

            return ValidationResult.Success;
        }
    }
}
