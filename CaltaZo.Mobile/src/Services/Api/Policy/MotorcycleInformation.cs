/*
 * Holds one motorcycle risk on a policy: registration, engine and chassis numbers, owner and
 * regular-driver name parts, cover type, usage and value choice, excess and premium, and where the
 * motorcycle is kept by day and by night.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class MotorcycleInformation
    {
        public string RiskDescription { get; set; }
        public string RegistrationNumber { get; set; }
        public decimal TotalRiskPremium { get; set; }
        public string OwnerTitle { get; set; }
        public string OwnerName { get; set; }
        public string OwnerSurname { get; set; }
        public string RegularDriverTitle { get; set; }
        public string RegularDriverName { get; set; }
        public string RegularDriverSurname { get; set; }
        public string CoverType { get; set; }
        public string Usage { get; set; }
        public string ValueChoice { get; set; }
        public decimal BasicExcess { get; set; }
        public string EngineNumber { get; set; }
        public string ChassisNumber { get; set; }
        /// <summary>
        /// The daytime location has only storage and suburb, while the night-time location adds a
        /// street.
        /// </summary>
        public string DayTimeStorage { get; set; }
        public string DayTimeSuburb { get; set; }
        public string NightTimeStorage { get; set; }
        public string NightTimeStreet { get; set; }
        public string NightTimeSuburb { get; set; }
        public decimal SumOutsured { get; set; }
    }
}
