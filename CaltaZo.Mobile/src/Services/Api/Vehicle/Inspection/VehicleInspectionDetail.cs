/*
 * One vehicle due for inspection, with its risk identifiers and descriptions, whether an odometer
 * reading is needed and which pictures are required.
 */
using System.Collections.Generic;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public sealed class VehicleInspectionDetail
    {
        public string AdditionalRiskDescription { get; set; }
        public string RiskKey { get; set; }
        public string RiskDescription { get; set; }
        public EngineReadingType OdometerRequired { get; set; }
        public string RiskType { get; set; }
        public string RiskCode { get; set; }
        public List<RequiredImage> RequiredImages { get; set; }
        public string VehicleMake { get; set; }
        public string AltDescription { get; set; }

        /// <summary>
        /// Returns RiskDescription, so lists of these that display items as strings show that text.
        /// </summary>
        public override string ToString()
        {
            return RiskDescription;
        }
    }
}
