/*
 * Request body for submitting a vehicle assessment, tying a claim number and owner to a risk key
 * and policy.
 */
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Assessment
{
    [ExcludeFromCodeCoverage]
    public class SubmitAssessmentRequest
    {
        public string ClaimNumber { get; set; }
        public string ClaimOwner { get; set; }
        public string RiskKey { get; set; }
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Parameterless, so callers fill the properties with an object initializer.
        /// </summary>
        public SubmitAssessmentRequest()
        {

        }

    }
}
