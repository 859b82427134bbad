/*
 * Splits a combined string such as "OT123/4" into its policy number and risk key after checking
 * the expected pattern.
 */
using Ardalis.GuardClauses;

namespace CaltaZo.Mobile.Helpers
{
    public static class PolicyNumberHelper
    {
        public static (string policyNumber, string riskKey) SplitPolicyNumberAndRiskKey(string policyNumber)
        {
            // A policy number risk key looks like O[TN]{digit}/{digit}
            Guard.Against.Null(policyNumber, nameof(policyNumber));
            // The pattern is not anchored, so it only has to appear somewhere in the input. A
            // mismatch throws before splitting. "OT123/4" returns ("OT123", "4").
            Guard.Against.InvalidFormat(policyNumber, nameof(policyNumber), @"O[TN]\d+\/\d+");

            var splitPolicyNumber = policyNumber.Split('/');

            return (splitPolicyNumber[0], splitPolicyNumber[1]);
        }
    }
}
