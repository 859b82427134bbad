/*
 * Refit interface for the OUTthere policy HTTP endpoints; Refit builds the implementation from
 * these attributes, and OUTtherePolicyService wraps it. Every call sends the shared JSON Accept
 * header. A placeholder in braces is filled from the parameter with the same name. A complex
 * parameter that is not used in the path is sent as the request body.
 */
using System.Net.Http;
using System.Threading.Tasks;

using Refit;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    [Headers("Accept: application/json")]
    public interface IOUTtherePolicyRestClient
    {
        [Get("/outthere/policies/{policyCode}")]
        Task<OUTtherePolicy> GetOUTtherePolicy(string policyCode);
         
        /// <summary>
        /// Multipart form: each scalar becomes a form part and the two StreamParts are uploaded as
        /// files. The dates arrive as strings the caller has already formatted.
        /// </summary>
        [Multipart]
        [Post("/outthere/policy")]
        Task<OUTThereResult> AddOUTTherePolicy(decimal coverAmount,
                                             string startDate,
                                             int noOfDays,
                                             string beneficiaryRelationship,
                                             string beneficiaryCellNumber,
                                             string beneficiaryFirstName,
                                             string beneficiarySurname,
                                             string beneficiaryEmail,
                                             string beneficiaryDateOfBirth,
                                             StreamPart firstImage,
                                             StreamPart secondImage,
                                             bool sendEmailToBeneficiary);

        [Get("/outthere/policy/lookup")]
        Task<OUTthereLookup> GetOUTthereLookup();

        /// <summary>
        /// policyCode fills the path and the request object becomes the body holding the two return
        /// URLs.
        /// </summary>
        [Post("/outthere/policies/{policyCode}/payment-url")]
        Task<OUTtherePaymentURL> GetOUTtherePaymentURL(string policyCode, OUTtherePaymentURLRequest request);

        [Post("/outthere/policy/days-validation")]
        Task<DateValidationResult> GetOUTThereDateValidation(OUTThereDateValidationRequest request);
        
        [Get("/outthere/payments/{policyCode}/status")]
        Task<OUTtherePaymentResult> GetOUTtherePaymentStatusResult(string policyCode);
    }
}
