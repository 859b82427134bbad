/*
 * Describes one product on a policy, with its risks, premium, payment timing and bonus details.
 * When policy information is stored, PolicyService replaces a null Risks with an empty list and a
 * null or empty ProductKey with an empty string.
 */
using System;
using System.Collections.Generic;
using CaltaZo.Mobile.Features.Client.Dashboard;

namespace CaltaZo.Mobile.Services.Api.Policy;

public class Product
{
	public string ProductKey { get; set; }
	public string Description { get; set; }
	public IEnumerable<Risk> Risks { get; set; }
	public decimal Premium { get; set; }
	public PaymentFrequency PaymentFrequency { get; set; }
	public InsuranceType InsuranceType { get; set; }
	public int NextCollectionDay { get; set; }
	public string NextCollectionMonth { get; set; } 
	public decimal? OutBonusAmount { get; set; }
	public DateTimeOffset? OutBonusDate { get; set; }
	public string ProductStatus { get; set; }
	public string PolicyHolder { get; set; }
	public string ContactPerson { get; set; }
}
