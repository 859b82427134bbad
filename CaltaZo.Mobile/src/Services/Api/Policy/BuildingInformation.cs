/*
 * Holds one building risk on a policy as settable properties: descriptive text fields, owner title
 * and name parts, and decimal amounts for premium, sum insured and basic excess.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class BuildingInformation
    {
        public string RiskDescription { get; set; }
        public decimal TotalRiskPremium { get; set; }
        public string OwnerTitle { get; set; }
        public string OwnerName { get; set; }
        public string OwnerSurname { get; set; }
        public string BusinessPremises { get; set; }
        public decimal TotalSumInsured { get; set; }
        public decimal BasicExcess { get; set; }
        public string BuildingType { get; set; }
        public string Occupancy { get; set; }
        public string AreaType { get; set; }
        public string SwimmingPool { get; set; }
        public string RoofConstruction { get; set; }
        public string WallConstruction { get; set; }
        /// <summary>
        /// Non-nullable, so this reads 0 unless the response sets it.
        /// </summary>
        public int NoOfGeysers { get; set; }
        public string Lapa { get; set; }
    }
}
