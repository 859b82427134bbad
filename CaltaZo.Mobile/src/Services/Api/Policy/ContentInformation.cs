/*
 * Describes a household contents risk on a policy, with premium, sum insured and excess as
 * decimals. Each security device arrives as its own object holding a single Description string.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class ContentInformation
    {
        public string RiskDescription { get; set; }
        public decimal TotalRiskPremium { get; set; }
        public string OwnerTitle { get; set; }
        public string OwnerName { get; set; }
        public string OwnerSurname { get; set; }
        public string BusinessPremises { get; set; }
        public decimal TotalSumInsured { get; set; }
        public decimal BasicExcess { get; set; }
        public string Occupancy { get; set; }
        public string AreaType { get; set; }
        /// <summary>
        /// A reference property, so it stays null unless the response sets it; enumerate it only
        /// after a null check.
        /// </summary>
        public IEnumerable<SecurityDevices> SecurityDevices { get; set; }
    }

    public class SecurityDevices
    {
        public string Description { get; set; }
    }
}
