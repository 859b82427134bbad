/*
 * Checks that a policy number is 2 to 15 ASCII letters or digits. A number that starts with a
 * letter must also begin with one of three two-letter prefixes, in any letter case.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace CaltaZo.Mobile.Validation
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class FacilityNumberAttribute : DataTypeAttribute
    {
        public FacilityNumberAttribute() : base(DataType.Text)
        {
            ErrorMessage = "This is neither a valid policy number";
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var checkBaseValidation = base.IsValid(value, validationContext);
            // Null passes; only non-null values go through the format rules.
            if (checkBaseValidation == ValidationResult.Success && value != null)
            {
                var policyNumber = value as string;

                var isValid = true;

                // Examples: "" and "7" fail on length, "AB-12" fails on character set, and a
                // 16-character value fails on length.
                if (policyNumber.Length >= 2 && policyNumber.All(IsLetterOrDigit) && policyNumber.Length <= 15)
                {
                    // Any leading digit is accepted with no further checks, so "12345" is valid.
                    if (!int.TryParse(policyNumber.Substring(0, 1), out int firstDigit))
                    {
                        // The twelve entries are the four letter-case forms of each of three
                        // prefixes, so the comparison below behaves as a case-insensitive match on
                        // those three.
                        string[] splitOperators = {
                            "Ot",
                            "On",
                            "Yp",
                            "OT",
                            "ON",
                            "YP",
                            "ot",
                            "on",
                            "yp",
                            "oT",
                            "oN",
                            "yP"
                        };

                        var planType = policyNumber.Substring(0, 2);

                        // Array.IndexOf returns -1 when there is no match, so "OT1234" and "yp99"
                        // pass while "AB1234" fails.
                        if (System.Array.IndexOf(splitOperators, planType) < 0)
                        {
                            isValid = false;
                        }
                    }
                }
                else
                {
                    isValid = false;
                }

                if (!isValid)
                {
                    string[] memberNames = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;
                    checkBaseValidation = new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
                }
            }
            return checkBaseValidation;
        }

        /// <summary>
        /// Virtual, so a subclass can widen or narrow the allowed characters; this version accepts
        /// only ASCII A–Z, a–z and 0–9, not other Unicode letters.
        /// </summary>
        public virtual bool IsLetterOrDigit(char c)
        {
            return ((c >= 'A' && c <= 'Z')
                || (c >= 'a' && c <= 'z')
                || (c >= '0' && c <= '9'));
        }
    }
}
