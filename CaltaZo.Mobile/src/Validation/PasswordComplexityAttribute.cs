/*
 * Requires a password of at least eight characters with at least one lowercase and one uppercase
 * letter. Digits and symbols are allowed but not required. Null values pass.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace CaltaZo.Mobile.Validation
{
    /// <summary>
    /// Password complexity validator
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PasswordComplexityAttribute : DataTypeAttribute
    {
        private const int passwordLength = 8;
        public PasswordComplexityAttribute()
            : base(DataType.Password)
        {
            ErrorMessage = $"Password must be {passwordLength} characters long & requires at least one uppercase & one lowercase.";
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var result = base.IsValid(value, validationContext);

            if (result == ValidationResult.Success && value != null)
            {
                // A non-string value becomes null here and then fails the whitespace check below.
                var password = value as string;

                // For example, "abcdefgH" passes, "abcdefgh" fails for lacking an uppercase
                // letter, and "Abcdefg" fails at seven characters.
                if (string.IsNullOrWhiteSpace(password) 
                    || password.Length < passwordLength 
                    || !password.Any(IsLower) 
                    || !password.Any(IsUpper))
                {
                    result = new ValidationResult(FormatErrorMessage(validationContext.DisplayName), validationContext.MemberName != null ? new[] { validationContext.MemberName } : null);
                }
            }

            return result;
        }

        /// <summary>
        /// Only ASCII a-z counts, so accented letters do not satisfy the lowercase rule; the method
        /// is virtual, so a subclass can override it.
        /// </summary>
        public virtual bool IsLower(char c)
        {
            return c >= 'a' && c <= 'z';
        }

        public virtual bool IsUpper(char c)
        {
            return c >= 'A' && c <= 'Z';
        }
    }
}
