/*
 * Holds one caravan risk on a policy: registration and chassis numbers, owner name parts, cover
 * type and usage text, decimal values and excess, and the street and suburb where it stays at
 * night.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class CaravanInformation
    {
        public string RiskDescription { get; set; }
        public string RegistrationNumber { get; set; }
        public decimal TotalRiskPremium { get; set; }
        public string OwnerTitle { get; set; }
        public string OwnerName { get; set; }
        public string OwnerSurname { get; set; }
        public string CoverType { get; set; }
        public string Usage { get; set; }
        public string ChassisNumber { get; set; }
        public decimal CaravanValue { get; set; }
        public decimal AccessoriesValue { get; set; }
        /// <summary>
        /// Stored as its own value; nothing in this type computes it from CaravanValue and
        /// AccessoriesValue.
        /// </summary>
        public decimal TotalSumInsured { get; set; }
        public decimal BasicExcess { get; set; }
        public string NightTimeStreet { get; set; }
        public string NightTimeSuburb { get; set; }
    }
}
