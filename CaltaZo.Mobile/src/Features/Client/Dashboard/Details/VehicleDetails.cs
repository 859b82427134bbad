/*
 * Holds one vehicle risk's identifiers, premium and payment frequency for display, plus an
 * assignable action.
 */
using System;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
  public class VehicleDetails
  {
    public string RiskKey { get; set; }
    public string OtNumber { get; set; }
    public string RiskDescription { get; set; }
    public string RegistrationNumber { get; set; }
    public decimal TotalRiskPremium { get; set; }
    /// <summary>
    /// Recomputed on every read; the frequency is appended with no separator, and a null frequency
    /// adds nothing.
    /// </summary>
    public string TotalRiskPremiumText => $"{TotalRiskPremium.ToFormattedCurrency(OtNumber)}{PaymentFrequency}";
    public string PaymentFrequency { get; set; }
    public string EngineNumber { get; set; }
    public string ChassisNumber { get; set; }
    public Action UpdateAction { get; set; }
  }
}
