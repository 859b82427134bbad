/*
 * Validates a vehicle model year: the value must be an integer from 1900 up to the next calendar
 * year, so if today's year is Y, then Y+1 passes and Y+2 fails. Null and empty values pass.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace CaltaZo.Mobile.Validation
{
    /// <summary>
    /// An attribute used for vehicle year validation
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class VehicleYearAttribute : DataTypeAttribute
    {
        /// <summary>
        /// The pattern allows exactly four digits, and the Regex property exposes its text.
        /// </summary>
        private static Regex _regex = new Regex(@"^[0-9]{4}$");

        public string Regex => _regex.ToString();
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// This calls the DataTypeAttribute constructor with a <see cref="DataType.Custom"/>.
        /// <see href="http://msdn.microsoft.com/en-us/library/system.componentmodel.dataannotations.datatype(v=VS.110).aspx"/>
        /// </remarks>
        public VehicleYearAttribute()
            : base("year")
        {
        }

        public override string FormatErrorMessage(string name)
        {
            // The default message is applied only when formatting, so a message set on the
            // attribute or through a resource name takes precedence.
            if (ErrorMessage == null && ErrorMessageResourceName == null)
                ErrorMessage = "A valid vehicle model year is required";

            return base.FormatErrorMessage(name);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var result = base.IsValid(value, validationContext);

            if (result == ValidationResult.Success && !string.IsNullOrEmpty(value?.ToString()))
            {

                // Convert lets non-string values such as an int be checked the same way. TryParse
                // runs first, so the Convert.ToInt32 calls never see a non-numeric string.
                if(!int.TryParse(Convert.ToString(value), out _) || Convert.ToInt32(value) < 1900 || Convert.ToInt32(value) > DateTime.Today.Year+1)
                {
                    result = new ValidationResult(FormatErrorMessage(validationContext.DisplayName),
                        validationContext.MemberName != null ? new[] { validationContext.MemberName } : null);
                }
                
            }

            return result;
        }
    }
}
