/*
 * Validates a mobile number made only of digits: either nine digits not starting with 0, or ten
 * digits starting with 0. Null values, and values the base check rejects, return the base result
 * as-is.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaZo.Mobile.Validation
{
    /// <summary>
    /// Mobile number validator
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MobileNumberAttribute : DataTypeAttribute
    {
        public MobileNumberAttribute() : base(DataType.PhoneNumber)
        {
            ErrorMessage = "This is not a valid mobile number";
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var result = base.IsValid(value, validationContext);

            if (result == ValidationResult.Success && value != null)
            {
                var mobile = value as string;
                var valid = true;

                // int.TryParse rejects letters and anything above int.MaxValue. For example,
                // 0821234567 and 821234567 pass, while 082123456 (nine digits with a leading 0)
                // and 8212345678 (ten digits with no leading 0) fail.
                if (!int.TryParse(mobile, out _) || mobile.Length < 9 || mobile.Length > 10 || (mobile.Length == 9 && mobile[0] == '0') || (mobile.Length == 10 && mobile[0] != '0'))
                {
                    valid = false;
                }

                if (!valid)
                {
                    result = new ValidationResult(FormatErrorMessage(validationContext.DisplayName), validationContext.MemberName != null ? new string[] { validationContext.MemberName } : null);
                }
            }

            return result;
        }
    }
}
