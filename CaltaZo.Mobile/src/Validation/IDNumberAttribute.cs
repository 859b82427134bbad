/*
 * Validates a 13-digit South African ID number. The first six digits must be a valid yyMMdd date,
 * and the last digit must match a checksum computed from the first twelve. When OtherProperty is
 * given, the check runs only if that property on the validated object equals OtherPropertyValue;
 * otherwise the base result is returned unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;

namespace CaltaZo.Mobile.Validation
{
    /// <summary>
    /// ID Number validator, applied only when OtherProperty (if set) equals OtherPropertyValue
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IDNumberAttribute : DataTypeAttribute
    {
        public string OtherProperty { get; private set; }
        public object OtherPropertyValue { get; private set; }

        public IDNumberAttribute(string otherProperty = null, object otherPropertyValue = null)
            : base(DataType.Text)
        {
            OtherProperty = otherProperty;
            OtherPropertyValue = otherPropertyValue;
            ErrorMessage = "This is not a valid RSA ID number";
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var result = base.IsValid(value, validationContext);

            var otherPropertyCheck = true;

            if (OtherProperty != null)
            {
                var prop = validationContext.ObjectType.GetProperty(OtherProperty);
                // The other property is read by reflection from the same object being validated.
                var val = prop.GetValue(validationContext.ObjectInstance);

                // Equals(object, object) treats two nulls as equal, so a null OtherPropertyValue
                // matches a property holding null.
                otherPropertyCheck = Equals(val, OtherPropertyValue);
            }

            if (result == ValidationResult.Success && otherPropertyCheck && value != null)
            {
                var rsa = value as string;
                var valid = true;

                // IsDigit accepts only ASCII 0-9, and the exact date parse rejects impossible
                // dates such as a 13th month.
                if (rsa.Length == 13 && rsa.All(IsDigit) && DateTime.TryParseExact(rsa.Substring(0, 6), "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                {
                    var checkDigit = -1;
                    try
                    {
                        var evensum = 0;
                        var oddsum = 0;
                        var temp = 0;

                        // Sums the digits at positions 0, 2, 4, 6, 8 and 10.
                        for (var i = 0; i < 6; i++)
                        {
                            evensum += int.Parse(rsa[i * 2].ToString());
                        }
                        // Joins the digits at positions 1, 3, 5, 7, 9 and 11 into one number; for
                        // example, 8,0,1,5,0,8 gives 801508.
                        for (var i = 0; i < 6; i++)
                        {
                            oddsum = oddsum * 10 + int.Parse(rsa[i * 2 + 1].ToString());
                        }

                        // Doubling and then summing the digits: 801508 * 2 = 1603016, whose digits
                        // add to 17.
                        oddsum = oddsum * 2;
                        temp = 0;
                        do
                        {
                            temp += (oddsum % 10);
                            oddsum /= 10;
                        } while (oddsum > 0);

                        temp += evensum;
                        // For example, with evensum 20, temp is 37 and the check digit is 10 - 7 =
                        // 3; a temp ending in 0 gives 10, which is mapped to 0.
                        checkDigit = 10 - (temp % 10);
                        if (checkDigit == 10) checkDigit = 0;
                    }
                    catch
                    {
                        valid = false;
                    }

                    // checkDigit stays at -1 only if the arithmetic above threw.
                    if (checkDigit == -1) { valid = false; }
                    if (int.Parse(rsa.ToCharArray()[12].ToString()) != checkDigit) { valid = false; }
                }
                else
                {
                    valid = false;
                }

                if (!valid)
                {
                    result = new ValidationResult(FormatErrorMessage(validationContext.DisplayName), validationContext.MemberName != null ? new[] { validationContext.MemberName } : null);
                }
            }

            return result;
        }

        public virtual bool IsDigit(char c) => c >= '0' && c <= '9';
    }
}
