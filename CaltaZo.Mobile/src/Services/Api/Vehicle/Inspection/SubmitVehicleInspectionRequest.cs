/*
 * Flat request that submits a vehicle inspection: risk key, raw scan string and vehicle details,
 * all as strings, plus a discrepancy flag.
 */
namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public class SubmitVehicleInspectionRequest
    {
        public string RiskKey { get; set; }
        public string Scanstring { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string Colour { get; set; }
        public string RegistrationNumber { get; set; }
        public string EngineNumber { get; set; }
        public string ChassisNumber { get; set; }
        /// <summary>
        /// A string here, whereas OdometerInfo holds a nullable decimal, so the reading needs
        /// converting when this is filled.
        /// </summary>
        public string OdometerReading { get; set; }
        public bool HasDiscrepency { get; set; }
    }
}
