/*
 * Loads policy information through the authenticated HTTP base class and keeps a normalised copy,
 * along with risk lists and flags derived from it. Every assignment to PolicyInformation runs the
 * private setter. The setter fills nulls with empty values and then recomputes every derived
 * member, so they always match the stored data. RefreshPolicyInformation fetches the data, stores
 * it and then publishes it through the event aggregator. UpdateVehicleInformation posts new
 * vehicle identifiers and turns a 409 Conflict response into a VehicleDetailsConflictException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Prism.Events;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Framework.Localization.Resx;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Services.Api.Policy;

public class PolicyService : AuthenticatedHttpService{
	private readonly IEventAggregator _eventAggregator;
	private PolicyInformation _policyInformation;
	public bool ContainsPersonalProducts { get; private set; }
	public List<Risk> VehicleRisks { get; private set; }
	public List<Risk> FaceToFaceRisks { get; private set; }
	public List<Risk> BuildingRisks { get; private set; }
	public List<Vehicle> AllVehicles { get; private set; }
	public bool ContainsNamibianPolicy { get; private set; }
	public bool ContainsUpcomingRisks { get; private set; }
	public bool ContainsFaceToFaceRisks { get; private set; }
	public bool ContainsPetPolicy { get; private set; }
	public PolicyInformation PolicyInformation {
		get => _policyInformation;
		private set
		{
			// A null value becomes a new PolicyInformation with MaximumDocumentRecipients set to
			// 1.
			_policyInformation = value ?? new PolicyInformation { MaximumDocumentRecipients = 1 };
			_policyInformation.Policies = _policyInformation.Policies ?? new List<Policy>();

			// Null policy numbers, products, risks and product keys become empty values, so the
			// queries below can call StartsWith, Contains and Any without null checks.
			_policyInformation.Policies.ForEach(policy =>
			{
				policy.PolicyNumber = string.IsNullOrEmpty(policy.PolicyNumber) ? string.Empty : policy.PolicyNumber;
				policy.Products = policy.Products ?? new List<Product>();
				policy.Products.ForEach(
					product =>
					{
						product.Risks = product.Risks ?? new List<Risk>();
						product.ProductKey = string.IsNullOrEmpty(product.ProductKey)
							? string.Empty
							: product.ProductKey;
					});
			});

			ContainsPetPolicy = _policyInformation.Policies
				.SelectMany(policy => policy.Products.Where(product => product.Risks != null)
					.SelectMany(products =>
						products.Risks.Where(risk =>
							ClaimableTypeLookups.IsPetRisk(risk.RiskCode) ||
							ClaimableTypeLookups.IsPetCheckersRisk(risk.RiskCode))))
				.Any();

			_policyInformation.Vehicles = _policyInformation.Vehicles ?? new List<Vehicle>();
			_policyInformation.Documents = _policyInformation.Documents ?? new List<DocumentType>();

			// Personal products are those whose key starts with OU; an empty key never matches.
			ContainsPersonalProducts = _policyInformation.Policies.Any(x => x.Products.Any(y => y.ProductKey.StartsWith("OU")));
			VehicleRisks = _policyInformation.Policies
				.SelectMany(policy => policy.Products.Where(product => product.Risks != null)
					.SelectMany(products =>
						products.Risks.Where(risk => ClaimableTypeLookups.IsVehicleRisk(risk.RiskCode))))
				.ToList();
			
			// RiskType is nullable, and Equals on a null value returns false here, so an untyped
			// risk is left out instead of throwing.
			FaceToFaceRisks = _policyInformation.Policies
				.SelectMany(policy => policy.Products.Where(product => product.Risks != null)
					.SelectMany(products =>
						products.Risks.Where(x => x.RiskType.Equals(RiskTypeEnum.FaceToFace))))
				.ToList();

			ContainsFaceToFaceRisks = FaceToFaceRisks.Any();
			BuildingRisks = _policyInformation.Policies
				.SelectMany(policy => policy.Products.Where(product => product.Risks != null)
					.SelectMany(products =>
						products.Risks.Where(risk =>
							ClaimableTypeLookups.IsBuildingRisk(risk.RiskCode))))
				.ToList();

			// Built from the vehicle risks, not from the server's Vehicles list. Only the
			// description and risk key are copied, so Year stays null.
			AllVehicles = VehicleRisks
				.Select(risk => new Vehicle { Description = risk.Description, RiskKey = risk.RiskKey })
				.ToList();

			// A policy counts as Namibian when its number contains the NamPolicyCode resource
			// text.
			ContainsNamibianPolicy = _policyInformation.Policies.Any(policy => policy.PolicyNumber.Contains(BaseAppResources.NamPolicyCode));
			ContainsUpcomingRisks = _policyInformation.Policies.Any(policy => policy.Products
				.Any(product => product.Risks.Any(risk => risk.IsUpcomingRisk)));
		}
	}

	public PolicyService(IAuthProvider authProvider, IEventAggregator eventAggregator)
		: base(authProvider)
	{
		_eventAggregator = eventAggregator;
		// Assigning through the setter here means the lists and flags are empty, not null, before
		// the first refresh.
		PolicyInformation = new PolicyInformation();
	}
	public async Task RefreshPolicyInformation()
	{
		// If the GET throws, the old data stays and no event is published. The property is set
		// before publishing, so subscribers that read this service see the new data.
		PolicyInformation = await GetPolicyInformationAsync();
		_eventAggregator.GetEvent<PolicyInformationRefreshedEvent>().Publish(PolicyInformation);
	}
	public virtual Task<PolicyInformation> GetPolicyInformationAsync()
		=> GetAsync<PolicyInformation>("policy");

	public virtual Task<UpdateVehicleInformationResult> UpdateVehicleInformation(
		string policyNumber,
		string riskKey,
		string registrationNumber,
		string engineNumber,
		string chassisNumber,
		string scanString)
	{
		var update = new
		{
			RegistrationNumber = registrationNumber,
			EngineNumber = engineNumber,
			ChassisNumber = chassisNumber,
			ScanString = scanString,
		};

		return PostAsync<UpdateVehicleInformationResult>(
			$"policy/vehicles/update/{policyNumber}/{riskKey}",
			update,
			HandleVehicleUpdateErrorResponse);
	}
	private void HandleVehicleUpdateErrorResponse(HttpStatusCode statusCode, string body)
	{
		// Only 409 Conflict throws. The server body becomes the message when it has text;
		// otherwise a fixed message is used. Any other status returns without throwing.
		if (statusCode == HttpStatusCode.Conflict)
		{
			if (!string.IsNullOrWhiteSpace(body))
			{
				throw new VehicleDetailsConflictException(
					"Policy conflict",
					body);
			}
			else
			{
				throw new VehicleDetailsConflictException(
					"Policy conflict",
					"Your policy is being worked on and cannot be updated now.");
			}
		}
	}
}
