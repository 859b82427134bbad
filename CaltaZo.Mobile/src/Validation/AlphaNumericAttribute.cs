/*
 * Validates a property as ASCII letters and digits only. It first runs DataTypeAttribute's check,
 * then matches the value's string form against a regex.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace CaltaZo.Mobile.Validation
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AlphaNumericAttribute : DataTypeAttribute
    {
        public AlphaNumericAttribute() : base(DataType.Text)
        {
            ErrorMessage = "Value can only contain letters and/or numbers";
        }

        private static readonly Regex alphaNumericRegex = new Regex(@"^[a-zA-Z0-9]*$", RegexOptions.Compiled);

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var checkBaseValidation = base.IsValid(value, validationContext);
            // The regex allows zero characters, so null (turned into "") and "" pass. "ab12"
            // passes; "ab-1" fails. A failed base result is returned as it is.
            if (checkBaseValidation != ValidationResult.Success || alphaNumericRegex.IsMatch(value?.ToString() ?? string.Empty))
            {
                return checkBaseValidation;
            }

            string[] memberNames = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;
            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
        }
    }
}
