/*
 * Requires a value that passes RequiredAttribute's check and is also a sequence with at least one
 * element.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace CaltaZo.Mobile.Validation
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CannotBeEmptyAttribute : RequiredAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var list = value as IEnumerable;

            var baseResult = base.IsValid(value, validationContext);

            // A value that passes the base check but is not IEnumerable (an int, say) also fails
            // here. A non-empty string passes, because it enumerates its characters.
            if (baseResult == ValidationResult.Success
                && (list == null || !list.GetEnumerator().MoveNext()))
            {
                var memberNames = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;

                baseResult = new ValidationResult(this.FormatErrorMessage(validationContext.DisplayName), memberNames);
            }

            return baseResult;
        }
    }
}
