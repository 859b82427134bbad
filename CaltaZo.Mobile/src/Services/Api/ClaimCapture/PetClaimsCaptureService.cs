using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.Summary;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture
{
    /// <summary>
    /// Builds a pet vet-visit claim page by page: StartClaim begins a new one, the Submit methods
    /// record each page's answers, GetClaimRequest saves the claim as incomplete the first time so
    /// that it has a claim number, and SubmitClaim or SubmitClaimWithdrawal finish it. One claim is
    /// held at a time, with the analytics parameters shared by the claim pages.
    /// </summary>
    public class PetClaimsCaptureService
    {
        private const string IncompleteStatus = "INC";
        private const string SubmittedStatus = "PND";

        private readonly IPetClaimsCaptureHttpService _petClaimsCaptureHttpService;
        private PetVetVisitClaimRequest _claimRequest = new PetVetVisitClaimRequest();

        public PetClaimsCaptureService(IPetClaimsCaptureHttpService petClaimsCaptureHttpService)
        {
            _petClaimsCaptureHttpService = petClaimsCaptureHttpService;
        }

        public Dictionary<string, object> AnalyticsParameters { get; set; } = new Dictionary<string, object>();

        private PetVetVisitMetaData Metadata => _claimRequest.Risks?.FirstOrDefault()?.Metadata;

        public void StartClaim(string riskKey, string causeCode, string setupCode)
        {
            _claimRequest = new PetVetVisitClaimRequest
            {
                CauseCode = causeCode,
                SetupCode = setupCode,
                Risks = new List<PetVetVisitRisk>
                {
                    new PetVetVisitRisk { RiskKey = riskKey, Metadata = new PetVetVisitMetaData() }
                }
            };
        }

        public void CreateAnalyticsObject(CombinedAnalyticsService analyticsService, string policyNumber, string riskCode, string riskKey, string causeCode, string productCode)
        {
            AnalyticsParameters = new Dictionary<string, object>
            {
                { "feature", "claim" },
                { "flowname", GetAnalyticsFlowName() },
                { "source", analyticsService?.NavigationSource ?? "" },
                { "route", analyticsService?.NavigationRoute },
                { "policy_number", policyNumber },
                { "risk_code", riskCode },
                { "risk_key", riskKey },
                { "cause_code", causeCode },
                { "type", GetClaimType() },
                { "product", productCode },
                { "claimstatus", IncompleteStatus }
            };
        }

        public void SubmitDate(DateTime incidentDate)
        {
            _claimRequest.IncidentDate = incidentDate;
        }

        public void SubmitDescription(string description)
        {
            _claimRequest.IncidentDescription = description;
        }

        /// <summary>
        /// A listed practice is given by its key alone; a vet that is not listed by name, number
        /// and suburb.
        /// </summary>
        public void SubmitVetDetails(string practiceKey, string vetName, string contactNumber, string suburbCode)
        {
            Metadata.PracticeKey = practiceKey;
            Metadata.VetName = vetName;
            Metadata.VetContactNumber = contactNumber;
            Metadata.VetSuburbCode = suburbCode;
        }

        public void SubmitClaimAmount(decimal claimAmount)
        {
            Metadata.ClaimAmount = claimAmount;
        }

        public void SubmitDiagnoses(List<VetVisitLookupItem> diagnoses, bool overnightAdmission, List<Surgery> surgeries, string otherDiagnosisDescription)
        {
            Metadata.DiagnosisDetails = diagnoses ?? new List<VetVisitLookupItem>();
            Metadata.OvernightAdmission = overnightAdmission;
            Metadata.Surgeries = surgeries ?? new List<Surgery>();
            Metadata.OtherDiagnosisDescription = otherDiagnosisDescription;
        }

        /// <summary>
        /// The claim as captured. The first call saves it as incomplete to get its claim number.
        /// </summary>
        public async Task<PetVetVisitClaimRequest> GetClaimRequest()
        {
            if (string.IsNullOrEmpty(_claimRequest.ClaimNumber))
            {
                _claimRequest.UpdateStatus = IncompleteStatus;
                await Send();
            }

            return _claimRequest;
        }

        public Task<ClaimSummaryInformation> GetSummaryScreenInformation(ClaimSummaryRequest request)
        {
            return _petClaimsCaptureHttpService.GetClaimSummaryInformation(request);
        }

        public Task<ClaimResultSubmitResponse> SubmitClaim()
        {
            _claimRequest.UpdateStatus = SubmittedStatus;
            return Send();
        }

        public Task<ClaimResultSubmitResponse> SubmitClaimWithdrawal(string withdrawReason)
        {
            _claimRequest.WithdrawReason = withdrawReason;
            _claimRequest.UpdateStatus = null;
            return Send();
        }

        public string GetClaimNumber() => _claimRequest.ClaimNumber;

        /// <summary>
        /// The setup code the claim was started with, e.g. "PET_VET_VISITS".
        /// </summary>
        public string GetClaimType() => _claimRequest.SetupCode;

        public DateTime? GetDate() => _claimRequest.IncidentDate;

        public string GetDescription() => _claimRequest.IncidentDescription;

        public string GetAnalyticsFlowName() => _claimRequest.SetupCode?.ToLowerInvariant();

        public void ClearObject()
        {
            _claimRequest = new PetVetVisitClaimRequest();
            AnalyticsParameters = new Dictionary<string, object>();
        }

        /// <summary>
        /// A positive ReturnStatus is the server refusing the claim; it is thrown with its message.
        /// </summary>
        private async Task<ClaimResultSubmitResponse> Send()
        {
            var result = await _petClaimsCaptureHttpService.SubmitClaim(_claimRequest);

            if (result.ReturnStatus > 0)
            {
                throw new InvalidOperationException(string.IsNullOrEmpty(result.ReturnMessage) ? "The claim could not be saved." : result.ReturnMessage);
            }

            if (!string.IsNullOrEmpty(result.ClaimNumber))
            {
                _claimRequest.ClaimNumber = result.ClaimNumber;
            }

            return result;
        }
    }
}
