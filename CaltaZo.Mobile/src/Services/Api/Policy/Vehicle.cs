/*
 * PolicyService builds these from vehicle risks, filling only RiskKey and Description.
 */
namespace CaltaZo.Mobile.Services.Api.Policy;

public class Vehicle
{
	public string RiskKey { get; set; }
	public string Description { get; set; }
	public int? Year { get; set; }
}
