/*
 * Adds a risk's type, code, start date and two flags, vehicle risk and changeable start date, to a
 * picker entry.
 */
using System;

namespace CaltaZo.Mobile.Controls
{
    public sealed class RiskPickerSource : PickerSource
    {
        public string RiskType { get; set; }
        public DateTime RiskStartDate { get; set; }
        public bool IsVehicleTypeRisk { get; set; }
        public bool CanChangeStartDate { get; set; }
        public string RiskCode { get; set; }
    }
}
