/*
 * Describes a claims progress tracker with one expandable item and three plain items, deriving its
 * labels, row spans and percentage from NumberOfSteps, while IsFinalItem picks position 2 over
 * position 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Controls.Claims.Models
{
    [ExcludeFromCodeCoverage]
    public class ProgressTrackerModel
    {
        public decimal NumberOfSteps { get; set; } = 1.0M;
        public bool IsFinalItem { get; set; }
        /// <summary>
        /// With 4 steps this reads "1 of 4", or "2 of 4" when final; the 1.0M default keeps its
        /// decimal place when printed.
        /// </summary>
        public string NumberOfStepsDisplay => IsFinalItem ? $"2 of {NumberOfSteps}" : $"1 of {NumberOfSteps}";
        public int Rowspan => (int)NumberOfSteps - 1;
        public int FinalRowspan => (int)NumberOfSteps - 2;

        /// <summary>
        /// Decimal division: 4 steps gives 25 or 50, and zero steps throws DivideByZeroException.
        /// </summary>
        public int ProgressPercentage => IsFinalItem ?
            (int)Math.Round((2 / NumberOfSteps) * 100) :
            (int)Math.Round((1 / NumberOfSteps) * 100);

        public ExpanderItemModel FirstItem { get; set; }
        public BasicProgressItemModel SecondItem { get; set; }
        public BasicProgressItemModel ThirdItem { get; set; }
        public BasicProgressItemModel ForthItem { get; set; }
    }
}
