using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace CaltaZo.Mobile.Framework.DataAnnotations
{
    /// <summary>
    ///     String validation for links
    /// </summary>
    public sealed class TextAreaLinkAttribute : DataTypeAttribute
    {
        /// <summary>
        /// Built once and shared by every instance of the attribute.
        /// </summary>
        private static Regex _regex = CreateRegEx();

        public TextAreaLinkAttribute()
            : base(DataType.Text)
        {
            ErrorMessage = "Please remove links";
        }


        /// <summary>
        ///     Check if input has any links or not
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Base type checks run first, and their failure is returned unchanged.
            var result = base.IsValid(value, validationContext);
            if (result != ValidationResult.Success)
            {
                return result;
            }

            // Null, empty and non-string values pass; any match of the link pattern fails
            // validation.
            if (value is string text && !string.IsNullOrEmpty(text) && _regex.Match(text).Length > 0)
            {
                // The member name is attached only when known, so the form can show the error on
                // that field.
                string[] memberNames = validationContext.MemberName != null
                    ? new[] { validationContext.MemberName }
                    : null;

                result = new ValidationResult(
                    FormatErrorMessage(validationContext.DisplayName), memberNames);
            }

            return result;
        }

        /// <remarks>
        ///     Link regex is 2-256 characters long including letters and URL symbols (#, ?, =)
        ///     follwed by a 2-6 character DNS suffix and optional forwrd slash (/)
        /// </remarks>
        private static Regex CreateRegEx()
        {
            // Pattern matching on long text is cut off after two seconds, which throws instead of
            // validating.
            var matchTimeout = System.TimeSpan.FromSeconds(2);

            return new Regex(@"[(http(s)?):\/\/(www\.)?a-zA-Z0-9@:%._\+~#=]{2,256}\.[a-z]{2,6}\b([-a-zA-Z0-9@:%_\+.~#?&//=]*)",
                RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture, matchTimeout);
        }
    }
}
