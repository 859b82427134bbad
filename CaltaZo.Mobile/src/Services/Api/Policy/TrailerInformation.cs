/*
 * Holds the details of a trailer risk returned by the Trailer variant of the risk information GET.
 * Unlike VehicleInformation, its TotalSumInsured is a decimal, and it has no modifications or
 * other covers.
 */
namespace CaltaZo.Mobile.Services.Api.Policy;

public class TrailerInformation
{
	public string RiskDescription { get; set; }
	public string RegistrationNumber { get; set; }
	public decimal TotalRiskPremium { get; set; }
	public string OwnerTitle { get; set; }
	public string OwnerName { get; set; }
	public string OwnerSurname { get; set; }
	public string CoverType { get; set; }
	public string Usage { get; set; }
	public decimal TrailerValue { get; set; }
	public decimal AccessoriesValue { get; set; }
	public decimal TotalSumInsured { get; set; }
	public decimal BasicExcess { get; set; }
	public string ChassisNumber { get; set; }
	public string NightTimeStreet { get; set; }
	public string NightTimeSuburb { get; set; }
}
