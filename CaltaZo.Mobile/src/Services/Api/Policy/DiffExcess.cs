/*
 * Holds one different-excess entry on a vehicle; Json.NET skips DifferentExcessValue in both
 * directions.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Policy;

public class DiffExcess
{
	public string DifferentExcessCover { get; set; }
	public string DifferentExcessType { get; set; }
	public decimal DifferentExcess { get; set; }
	[JsonIgnore]
	public string DifferentExcessValue { get; set; }
}
