/*
 * Sends a vehicle-accident claim event through IAnalyticsService. The event carries a fixed set of
 * properties built from the risk key and claim details, plus any extra pairs the caller supplies.
 */
using System.Collections.Generic;
using CaltaZo.Mobile.Services.Analytics;

namespace CaltaZo.Mobile.Helpers
{
    public static class SharedAnalyticsEventsHelper
    {
        public static void LogVehicleIncidentEvent(this IAnalyticsService analyticsService, string eventName, string riskKey,
            string riskCode, string productCode, string claimNumber, string claimType,
            List<KeyValuePair<string, object>> additionalKeyValuePairs = null, string claimStatus = "")
        {
            // riskKey must match the policy/risk-key pattern or PolicyNumberHelper throws and no
            // event is tracked. For "OT123/4" the policy_number property is "OT123".
            var policyNumber = PolicyNumberHelper.SplitPolicyNumberAndRiskKey(riskKey).policyNumber;

            // A blank or whitespace claimStatus is sent as "INC". The flowname, feature and
            // cause_code values are fixed.
            var dictionary =
                new Dictionary<string, object>
                {
                    {"flowname", "vehicle_accident"},
                    {"feature", "claim"},
                    {"policy_number", policyNumber},
                    {"risk_code", riskCode},
                    {"risk_key", riskKey},
                    {"cause_code", "ACC"},
                    {"type", claimType},
                    {"product", productCode},
                    {"claimstatus",string.IsNullOrWhiteSpace(claimStatus) ? "INC" : claimStatus},
                    {
                        "vehicle_accident_claim_number", claimNumber
                    }
                };

            // AddRange uses Add, so an extra pair reusing a base key throws ArgumentException and
            // the event is not sent.
            if (additionalKeyValuePairs?.Count > 0)
                dictionary.AddRange(additionalKeyValuePairs);

            analyticsService.TrackEvent(eventName, dictionary);
        }
    }
}
