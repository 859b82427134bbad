/*
 * Defines the data types exchanged with the OUTthere endpoints, plus OUTtherePolicyService, a thin
 * layer over IOUTtherePolicyRestClient. Most service methods pass their arguments straight
 * through, wrapping loose values into a request object where the endpoint takes a body.
 * AddOUTTherePolicy does more: it turns two media files into named stream parts, formats dates as
 * round-trip strings, and maps an HTTP 409 to OUTthereConflictException. Every service method is
 * virtual, so a subclass can replace any single call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Refit;

namespace CaltaZo.Mobile.Services.Api.Policy
{

    /// <summary>
    /// Groups a description and a payment frequency with the OUTthere products listed under them.
    /// </summary>
    public class OUTthere
    {
        public string Description { get; set; }
        public PaymentFrequency PaymentFrequency { get; set; }
        public IEnumerable<OUTthereProduct> OutThereProducts { get; set; }
    }

    /// <summary>
    /// DateOfBirth is a non-nullable DateTime, so an unset value is DateTime.MinValue rather than
    /// null.
    /// </summary>
    public class OUTthereBeneficiary
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string CellNumber { get; set; }
        public string Email { get; set; }
        public DateTime DateOfBirth { get; set; }
    }

    /// <summary>
    /// The message goes to the base Exception, and Reason is kept separately so callers can branch
    /// on it. AddOUTTherePolicy throws this on HTTP 409.
    /// </summary>
    public class OUTthereConflictException : Exception
    {
        public OUTthereConflictException(string reason, string message)
            : base(message)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }

    public class OUTthereConflictResponse
    {
        public string Reason { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// Body for the days-validation call; the service fills it from its two arguments.
    /// </summary>
    public class OUTThereDateValidationRequest
    {
        public int NoOfDays { get; set; }
        public DateTime StartDate { get; set; }
    }

    /// <summary>
    /// Lookup data returned in one call: peril definitions, rate rows and a string-to-string
    /// relationships map.
    /// </summary>
    public class OUTthereLookup
    {
        public IList<Peril> Perils { get; set; }
        public IList<Rate> Rates { get; set; }
        public Dictionary<string, string> Relationships { get; set; }
    }

    /// <summary>
    /// CoverAmount is a string here, unlike the decimal CoverAmount on Rate and OUTtherePolicy.
    /// </summary>
    public class Peril
    {
        public string Condition { get; set; }
        public decimal Percentage { get; set; }
        public string Definition { get; set; }
        public string CoverAmount { get; set; }
    }

    /// <summary>
    /// One rate row tying a premium to a cover amount and a number of days.
    /// </summary>
    public class Rate
    {
        public decimal CoverAmount { get; set; }
        public int NumDays { get; set; }
        public decimal Premium { get; set; }
    }

    public class OUTtherePaymentResult
    {
        public PolicyStatus PolicyStatus { get; set; }
    }

    public class OUTtherePaymentURL
    {
        public string RedirectURL { get; set; }
    }

    public class OUTtherePaymentURLRequest
    {
        public string CompletedUrl { get; set; }
        public string CancelledUrl { get; set; }
    }

    /// <summary>
    /// Same fields as Peril without CoverAmount; this is the form used inside OUTtherePolicy.
    /// </summary>
    public class OUTtherePeril
    {
        public string Condition { get; set; }
        public string Definition { get; set; }
        public decimal Percentage { get; set; }
    }

    /// <summary>
    /// The beneficiary's relationship is kept beside the Beneficiary object, not inside it.
    /// </summary>
    public class OUTtherePolicy
    {
        public decimal Premium { get; set; }
        public string PolicyCode { get; set; }
        public decimal CoverAmount { get; set; }
        public int NoOfDays { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public PolicyStatus Status { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string IDNumber { get; set; }
        public string Email { get; set; }
        public string MobileNumber { get; set; }

        public IList<OUTtherePeril> Perils { get; set; }
        public OUTthereBeneficiary Beneficiary { get; set; }
        public string BeneficiaryRelationship { get; set; }
    }

    public class OUTtherePolicyService
    {
        /// <summary>
        /// The Refit client that every service method delegates to.
        /// </summary>
        readonly IOUTtherePolicyRestClient _outTherePolicyRestClient;

        public OUTtherePolicyService(IOUTtherePolicyRestClient outTherePolicyRestClient)
        {
            _outTherePolicyRestClient = outTherePolicyRestClient;
        }

        public virtual Task<OUTtherePolicy> GetOUTtherePolicy(string policyCode)
        {
            return _outTherePolicyRestClient.GetOUTtherePolicy(policyCode);
        }

        /// <summary>
        /// Builds file parts from the two images and posts them with the policy values. startDate
        /// is sent in the "o" round-trip format, which keeps its offset.
        /// </summary>
        public virtual async Task<OUTThereResult> AddOUTTherePolicy(decimal coverAmount,
            DateTimeOffset startDate,
            int noOfDays,
            string relationship,
            OUTthereBeneficiary beneficiary,
            Plugin.Media.Abstractions.MediaFile firstImage,
            Plugin.Media.Abstractions.MediaFile secondImage, 
            bool sendEmailToBeneficiary)
        {
            try
            {
                // The file name is the last segment of the path split on '/', so a/b/id.jpg gives
                // id.jpg. A path with no '/' is used whole.
                var idImageFile = new StreamPart(firstImage.GetStream(), firstImage.Path.Split(Convert.ToChar("/")).Last());
                var torchImageFile = new StreamPart(secondImage.GetStream(), secondImage.Path.Split(Convert.ToChar("/")).Last());

                // The beneficiary fields use ?. so a null beneficiary sends nulls. The ?. chain
                // also covers DateOfBirth.ToString, so the birth date is null too in that case.
                var result = await _outTherePolicyRestClient.AddOUTTherePolicy(coverAmount,
                                                                               startDate.ToString("o"),
                                                                               noOfDays,
                                                                               relationship,
                                                                               beneficiary?.CellNumber,
                                                                               beneficiary?.FirstName,
                                                                               beneficiary?.Surname,
                                                                               beneficiary?.Email,
                                                                               beneficiary?.DateOfBirth.ToString("o"),
                                                                               idImageFile,
                                                                               torchImageFile,
                                                                               sendEmailToBeneficiary);

                return result;
            }
            catch (ApiException ex)
            {
                // Only a 409 is translated, into a fixed reason and message. Any other
                // ApiException is rethrown by the bare throw with its stack trace intact, and
                // other exception types pass through untouched.
                if (ex.StatusCode == System.Net.HttpStatusCode.Conflict)
                {
                    throw new OUTthereConflictException(
                        "Date conflict",
                        "The selected coverage period conflicts with existing policies.");
                }

                throw;
            }
        }

        public virtual Task<OUTthereLookup> GetOUTthereLookup()
        {
            return _outTherePolicyRestClient.GetOUTthereLookup();
        }

        /// <summary>
        /// policyCode comes last in this signature but first in the client call, so positional
        /// callers must follow this order.
        /// </summary>
        public virtual Task<OUTtherePaymentURL> GetOUTtherePaymentURL(string completedUrl, string cancelledUrl, string policyCode)
        {
            return _outTherePolicyRestClient.GetOUTtherePaymentURL(policyCode, new OUTtherePaymentURLRequest
            {
                CancelledUrl = cancelledUrl,
                CompletedUrl = completedUrl
            });
        }

        /// <summary>
        /// startDate goes into the body as a DateTime, whereas AddOUTTherePolicy formats its date
        /// as a string itself.
        /// </summary>
        public virtual Task<DateValidationResult> GetOUTThereDateValidation(int noOfDays , DateTime startDate)
        {
            return _outTherePolicyRestClient.GetOUTThereDateValidation(new OUTThereDateValidationRequest
            {
                NoOfDays = noOfDays,
                StartDate = startDate
            });
        }

        public virtual Task<OUTtherePaymentResult> GetOUTtherePaymentStatusResult(string policyCode)
        {
            return _outTherePolicyRestClient.GetOUTtherePaymentStatusResult(policyCode);
        }


    }

    /// <summary>
    /// Summary of one product; its dates are nullable offsets, unlike the plain DateTime values on
    /// OUTtherePolicy.
    /// </summary>
    public class OUTthereProduct
    {
        public string PolicyCode { get; set; }
        public decimal CoverAmount { get; set; }
        public int NoOfDays { get; set; }
        public decimal Premium { get; set; }
        public DateTimeOffset? StartDate { get; set; }
        public DateTimeOffset? EndDate { get; set; }
        public PolicyStatus Status { get; set; }
        public string BeneficiaryRelationship { get; set; }
        public string BeneficiaryFirstName { get; set; }
        public string BeneficiarySurname { get; set; }    
    }

    /// <summary>
    /// Holds the policy code of the new policy, the same key that the lookup, payment URL and
    /// payment status calls take.
    /// </summary>
    public class OUTThereResult
    {
        public string PolicyCode { get; set; }
    }
}
