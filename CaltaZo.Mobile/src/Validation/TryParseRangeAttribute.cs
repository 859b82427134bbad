/*
 * Extends the range check so that the value must first parse as the target type before the numeric
 * range is applied. A parse failure returns the error with the member name. Null or empty values
 * skip the parse check and go on to the base range check.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaZo.Mobile.Validation
{
    /// <summary>
    /// A validation attribute that verifies that the data is simple enough to be parsed by the target Type.
    /// </summary>
    /// <remarks>
    /// Simple data - Doubles, Integers etc. <see cref="TryParse(string)"/>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class TryParseRangeAttribute : RangeAttribute
    {
        private readonly Type _type;

        public TryParseRangeAttribute(Type type, double minimum, double maximum)
            : base(minimum, maximum)
            => _type = type;
        public TryParseRangeAttribute(double minimum, double maximum)
            : this(typeof(int), minimum, maximum)
        {
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (validationContext == null)
                throw new ArgumentNullException("validationContext");

            // For example, with a range of 1 to 10, "5" passes, "5.5" fails here even though it
            // lies in range, and "11" parses but fails in the base check.
            if (!TryParse(value?.ToString()))
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName),
                    validationContext.MemberName != null ? new[] { validationContext.MemberName } : null);

            return base.IsValid(value, validationContext);
        }

        protected bool TryParse(string value)
        {
            if (string.IsNullOrEmpty(value)) return true;
            if (_type == typeof(int))
            {
                return int.TryParse(value, out _);
            }
            // Any target type other than int throws instead of returning false.
            throw new TypeLoadException();
        }
    }
}
