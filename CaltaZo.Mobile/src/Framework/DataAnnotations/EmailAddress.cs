using CaltaZo.Mobile.Framework.Extensions;
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaZo.Mobile.Framework.DataAnnotations
{
    /// <summary>
    ///     E-mail address validation with the app's own pattern (StringExtensions.IsValidEmail).
    ///     Null and empty values pass; pair it with Required where a value must be given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class EmailAddress : DataTypeAttribute
    {
        public EmailAddress()
            : base(DataType.EmailAddress)
        {
            ErrorMessage = "A valid email address is required";
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var result = base.IsValid(value, validationContext);
            if (result != ValidationResult.Success)
            {
                return result;
            }

            if (value is string text && !string.IsNullOrEmpty(text) && !text.Trim().IsValidEmail())
            {
                string[] memberNames = validationContext.MemberName != null
                    ? new[] { validationContext.MemberName }
                    : null;

                result = new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
            }

            return result;
        }
    }
}
