/*
 * Describes an extra cover on a vehicle. ExcessValue and PremiumValue are excluded from JSON, so
 * they stay null unless app code sets them.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Policy;

public class OtherCover
{
	public decimal Excess { get; set; }
	[JsonIgnore]
	public string ExcessValue { get; set; }
	public string Description { get; set; }
	public decimal Premium { get; set; }
	[JsonIgnore]
	public string PremiumValue { get; set; }
	public string OutsuredValue { get; set; }
	public bool IsNew { get; set; }
}
