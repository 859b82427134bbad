/*
 * Declares a Refit client for reading the details of one risk on a policy. Every method sends a
 * GET to the same path, with policyNumber and riskKey placed into the URL. The methods differ only
 * in the fixed Type query value and the type the response is deserialized into. Callers must pick
 * the method that matches the risk's kind, because each Type value is paired here with its own
 * result type.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.RefitInternalGenerated;
using Refit;

namespace CaltaZo.Mobile.Services.Api.Policy;

/// <summary>
/// Preserve, from Refit's generated namespace, marks the interface to be kept when the app is
/// linked.
/// </summary>
[Preserve]
public interface IRiskInformationService
{
	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=Vehicle")]
	Task<VehicleInformation> GetVehicleInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=Motorcycle")]
	Task<MotorcycleInformation> GetMotorcycleInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=Building")]
	Task<BuildingInformation> GetBuildingInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=Caravan")]
	Task<CaravanInformation> GetCaravanInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=Content")]
	Task<ContentInformation> GetContentInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=LadyAtOut")]
	Task<LadyAtOUTInformation> GetLadyAtOUTInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=OtherThings")]
	Task<OTHInfo> GetOTHInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=PersonalAccident")]
	Task<PersonalAccidentInformation> GetPersonalAccidentInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=Trailer")]
	Task<TrailerInformation> GetTrailerInformation(string policyNumber, string riskKey);

	[Get("/policy/{policyNumber}/risk/{riskKey}?Type=Watercraft")]
	Task<WatercraftInformation> GetWatercraftInformation(string policyNumber, string riskKey);
}
