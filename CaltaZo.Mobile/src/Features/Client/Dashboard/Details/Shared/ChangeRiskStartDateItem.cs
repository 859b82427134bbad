/*
 * Holds one RiskKey string; it starts null, so callers must set it.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.Shared;

public class ChangeRiskStartDateItem
{
    public string RiskKey { get; set; } = null!;
}
