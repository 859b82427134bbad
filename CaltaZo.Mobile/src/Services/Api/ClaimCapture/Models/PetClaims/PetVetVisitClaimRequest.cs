using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims
{
    /// <summary>
    /// A pet claim as captured so far. It is sent with UpdateStatus "INC" while incomplete, "PND"
    /// when submitted, and with a WithdrawReason when withdrawn; the first send returns the claim
    /// number.
    /// </summary>
    public class PetVetVisitClaimRequest
    {
        public string ClaimNumber { get; set; }
        public string CauseCode { get; set; }
        public string SetupCode { get; set; }
        public string UpdateStatus { get; set; }
        public DateTime IncidentDate { get; set; }
        public string IncidentDescription { get; set; }
        public string WithdrawReason { get; set; }
        public List<PetVetVisitRisk> Risks { get; set; }
    }

    public class PetVetVisitRisk
    {
        public string RiskKey { get; set; }
        public PetVetVisitMetaData Metadata { get; set; }
    }

    /// <summary>
    /// The vet visit: the practice (by its lookup key, or the vet's name, number and suburb when
    /// it is not listed), the amount claimed, the diagnoses and surgeries.
    /// </summary>
    public class PetVetVisitMetaData
    {
        public string PracticeKey { get; set; }
        public string VetName { get; set; }
        public string VetContactNumber { get; set; }
        public string VetSuburbCode { get; set; }
        public decimal ClaimAmount { get; set; }
        public bool OvernightAdmission { get; set; }
        public List<VetVisitLookupItem> DiagnosisDetails { get; set; } = new List<VetVisitLookupItem>();
        public string OtherDiagnosisDescription { get; set; }
        public List<Surgery> Surgeries { get; set; } = new List<Surgery>();
    }
}
