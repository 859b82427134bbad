/*
 * Holds a year range attribute whose upper bound is the year after the current one.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ScreenDriver.Xamarin.Models.ValidationAttributes
{
    public class FlowValidationAttributes
    {
        [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
            AllowMultiple = false)]
        public class RangeUntilCurrentYearAttribute : RangeAttribute
        {            
            /// <summary>
            /// The maximum is fixed when the attribute is built. For example, minimum 1990 built in
            /// year Y allows 1990 through Y + 1.
            /// </summary>
            public RangeUntilCurrentYearAttribute(int minimum) : base(minimum, DateTime.Now.Year + 1)
            {
            }
        }
    }
}
