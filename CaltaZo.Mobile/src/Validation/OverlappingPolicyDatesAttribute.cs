/*
 * Fails validation when the property's list of calendar dates contains any date marked
 * DateType.Used. The message, about conflicting existing policies, is passed to the base
 * constructor and formatted with the display name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CaltaZo.Mobile.Controls.Calendar;

namespace CaltaZo.Mobile.Validation
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class OverlappingPolicyDatesAttribute : ValidationAttribute
    {
        public OverlappingPolicyDatesAttribute()
            : base("The selected dates conflict with one or more existing policies")
        {
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (validationContext == null)
            {
                throw new ArgumentNullException("validationContext");
            }            

            // The value is expected to be a List<CalendarDate>, and the first Used entry found is
            // enough to fail.
            var unavailableDates = value as List<CalendarDate>;

            var overlapping = unavailableDates.Find(c => c.DateType == DateType.Used);

            if (overlapping != null)            
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), validationContext.MemberName != null ? new[] { validationContext.MemberName } : null);            

            return ValidationResult.Success;
        }
    }
}
