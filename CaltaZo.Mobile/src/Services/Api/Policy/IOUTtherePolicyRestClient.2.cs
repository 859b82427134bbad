/*
 * Declares the OUTthere policy endpoints as a Refit interface, from which Refit builds the HTTP
 * client; route placeholders such as {policyCode} are filled from the method parameters of the
 * same name.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Policy
{
   public interface IOUTtherePolicyRestClient
   {
      [Get("/policy/outthere/{policyCode}")]
      Task<OUTtherePolicy> GetOUTtherePolicy(string policyCode);

      [Get("/outthere/lookups")]
      Task<OUTthereLookup> GetOUTthereLookup();

      /// <summary>
      /// On this POST, Refit sends the unattributed request object as the body, while policyCode
      /// fills the route.
      /// </summary>
      [Post("/policy/outthere/{policyCode}/payment")]
      Task<OUTtherePaymentURL> GetOUTtherePaymentURL(string policyCode, OUTtherePaymentURLRequest request);

      [Post("/policy/outthere/validatedates")]
      Task<DateValidationResult> GetOUTThereDateValidation(OUTThereDateValidationRequest request);

      [Get("/policy/outthere/{policyCode}/payment/status")]
      Task<OUTtherePaymentResult> GetOUTtherePaymentStatusResult(string policyCode);

      /// <summary>
      /// Refit sends each parameter below as its own multipart form part; AliasAs gives the
      /// beneficiary parts dotted names, and the two StreamPart values go as file parts.
      /// </summary>
      [Multipart("----OUTthereBoundary")]

      [Post("/policy/outthere")]
      Task<OUTThereResult> AddOUTTherePolicy(decimal coverAmount,
                                             string startDate,
                                             int noOfDays,
                                             string beneficiaryRelationship,
                                             [AliasAs("beneficiary.MobileNumber")] string beneficiaryCellNumber,
                                             [AliasAs("beneficiary.FirstName")] string beneficiaryFirstName,
                                             [AliasAs("beneficiary.Surname")] string beneficiarySurname,
                                             [AliasAs("beneficiary.Email")] string beneficiaryEmail,
                                             [AliasAs("beneficiary.DateOfBirth")] string beneficiaryDateOfBirth,
                                             StreamPart firstImage,
                                             StreamPart secondImage,
                                             bool sendEmailToBeneficiary);
   }
}
