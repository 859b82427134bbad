/*
 * Holds the details of a vehicle risk returned by the Vehicle variant of the risk information GET.
 * This covers the owner, regular driver, cover, storage locations, and lists of modifications,
 * other covers and different excesses.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy;

public class VehicleInformation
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
	/// <summary>
	/// TotalSumInsured is a string here, while the trailer and watercraft types use decimal.
	/// </summary>
	public string TotalSumInsured { get; set; }
	public decimal BasicExcess { get; set; }
	public string EngineNumber { get; set; }
	public string ChassisNumber { get; set; }
	public string Colour { get; set; }
	public IEnumerable<Modification> Modifications { get; set; }
	/// <summary>
	/// OtherCover and DiffExcess items each carry a JSON-ignored string value, which stays null
	/// unless app code fills it.
	/// </summary>
	public List<OtherCover> OtherCovers { get; set; }
	public List<DiffExcess> DifferentExcesses { get; set; }
	public string DayTimeStorage { get; set; }
	public string DayTimeSuburb { get; set; }
	public string NightTimeStorage { get; set; }
	public string NightTimeStreet { get; set; }
	public string NightTimeSuburb { get; set; }
	public string ValueChoice { get; set; }
	public ExtraCoverQuotes ExtraCoverQuotes { get; set; }
	public decimal SumOutsured { get; set; }
}
