/*
 * Holds the details of a watercraft risk from the Watercraft variant of the risk information GET.
 * This covers the owner, cover type, craft, outboard and accessories values, total sum insured,
 * basic excess and night-time location.
 */
namespace CaltaZo.Mobile.Services.Api.Policy;

public class WatercraftInformation
{
	public string RiskDescription { get; set; }
	public string RegistrationNumber { get; set; }
	public decimal TotalRiskPremium { get; set; }
	public string OwnerTitle { get; set; }
	public string OwnerName { get; set; }
	public string OwnerSurname { get; set; }
	public string CoverType { get; set; }
	public decimal WaterCraftValue { get; set; }
	public decimal OutboardValue { get; set; }
	public decimal AccessoriesValue { get; set; }
	public decimal TotalSumInsured { get; set; }
	public decimal BasicExcess { get; set; }
	public string NightTimeStreet { get; set; }
	public string NightTimeSuburb { get; set; }
}
