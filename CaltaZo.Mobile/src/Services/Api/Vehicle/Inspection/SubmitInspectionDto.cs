/*
 * Gathers what is captured for one vehicle inspection: position, detail, scanned licence disc,
 * odometer reading and view pictures.
 */
using System.Collections.Generic;
using Plugin.Media.Abstractions;
using CaltaZo.Mobile.Services.Scanning.Barcode;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public class SubmitInspectionDto
    {
        /// <summary>
        /// Fully qualified because this namespace defines its own Location type.
        /// </summary>
        public Plugin.Media.Abstractions.Location Location { get; set; }
        public VehicleInspectionDetail Detail { get; set; }
        public LicenseDiscInformation ScanResult { get; set; }
        public OdometerInfo OdometerReading { get; set; }
        public List<VehicleViewPictureInformation> VehicleViewPictureInformation { get; set; }
    }
}
