/*
 * Request body that starts a vehicle assessment for one risk key and policy number.
 */
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Assessment
{
    [ExcludeFromCodeCoverage]
    public class StartAssessmentRequest
    {
        public string PolicyNumber { get; set; }
        public string RiskKey { get; set; }

        /// <summary>
        /// Note the argument order: riskKey comes before policyNumber.
        /// </summary>
        public StartAssessmentRequest(string riskKey, string policyNumber)
        {
            RiskKey = riskKey;
            PolicyNumber = policyNumber;
        }
    }
}
