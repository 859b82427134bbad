/*
 * Describes one insured item on a product. PolicyService uses RiskCode with ClaimableTypeLookups
 * to sort risks into vehicle, building and pet groups, and uses RiskType to pick face-to-face
 * risks. A null RiskType keeps a risk out of the face-to-face group. IsUpcomingRisk feeds the
 * service's ContainsUpcomingRisks flag.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy;

public class Risk
{
	public string RiskKey { get; set; }
	public string RiskCode { get; set; }
	public string Description { get; set; }
	public string ModelKey { get; set; }
	public string ConfirmCover { get; set; }
	public string ConfirmCoverLetter { get; set; }
	public RiskTypeEnum? RiskType { get; set; }
	public string RiskSubType { get; set; }
	public string RiskTypeDescription { get; set; }
	public string AdditionalDescription { get; set; }
	public decimal RiskPremium { get; set; }
	public DateTime? RiskStart { get; set; }
	public bool IsUpcomingRisk { get; set; }
	public decimal? WellnessOutBonusPercentage { get; set; }
	public List<HealthCloudDevice> WellnessLinkedDevices { get; set; }
	public string PolicyHolder { get; set; }
}
