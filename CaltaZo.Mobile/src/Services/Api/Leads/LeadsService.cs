/*
 * Posts amendment, claim, referral, quote and change requests through the authenticated HTTP base
 * class, and reads the list of change request types. Each request kind has two overloads that send
 * to the same path: one builds an anonymous body with PascalCase names from separate arguments,
 * and the other posts a request object as it is. Every POST passes HandleErrorResponse as its
 * error callback, which turns an HTTP 409 body into a LeadsConflictException. Only
 * GetChangeRequestTypes sets a header of its own.
 */
using System.Collections.Generic;
using CaltaZo.Mobile.Services.Api.Documents;
using CaltaZo.Mobile.Services.Api.Policy;
using System.Net.Http;
using System.Threading.Tasks;
using static CaltaZo.Mobile.Services.Api.Windscreen.WindscreenService;
using System.Net;

namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class LeadsService  : AuthenticatedHttpService, ILeadsService
    {

        public LeadsService(IAuthProvider authProvider) : base(authProvider)
        {
        }

        /// <summary>
        /// The property names of the anonymous object become the body's field names, so renaming
        /// one changes what is sent.
        /// </summary>
        public Task<LeadsServiceResult> RequestAmendment(string firstName,
            string surname,
            string product,
            string mobileprefix,
            string mobileNumber,
            string emailAddress,
            bool updateDetails)
        {
            return PostAsync<LeadsServiceResult>("leads/amendment", new
            {
                FirstName = firstName,
                Surname = surname,
                Product = product,
                MobilePrefix = mobileprefix,
                MobileNumber = mobileNumber,
                EmailAddress = emailAddress,
                UpdateDetails = updateDetails
            }, HandleErrorResponse);
        }

        /// <summary>
        /// personalClaimType and notes default to empty strings, so a caller that omits them sends
        /// empty values rather than null.
        /// </summary>
        public Task<LeadsServiceResult> RequestClaim(
            string firstName,
            string surname,
            string product,
            string mobileprefix,
            string mobileNumber,
            string emailAddress,
            bool updateDetails,
            string personalClaimType = "",
            string notes = "")
        {
            return PostAsync<LeadsServiceResult>("leads/claim", new
            {
                FirstName = firstName,
                Surname = surname,
                Product = product,
                PersonalClaimType = personalClaimType,
                MobilePrefix = mobileprefix,
                MobileNumber = mobileNumber,
                EmailAddress = emailAddress,
                UpdateDetails = updateDetails,
                Notes = notes
            }, HandleErrorResponse);
        }

        /// <summary>
        /// Products takes any enumerable the caller passes. This body carries FromContacts where
        /// the amendment and quote bodies carry UpdateDetails.
        /// </summary>
        public Task<LeadsServiceResult> RequestReferral(
            string firstName,
            string surname,
            IEnumerable<string> products,
            string mobileprefix,
            string mobileNumber,
            string emailAddress,
            bool fromContacts)
        {
            return PostAsync<LeadsServiceResult>("leads/referral", new
            {
                FirstName = firstName,
                Surname = surname,
                Products = products,
                MobilePrefix = mobileprefix,
                MobileNumber = mobileNumber,
                EmailAddress = emailAddress,
                FromContacts = fromContacts
            }, HandleErrorResponse);
        }

        /// <summary>
        /// Same fields as RequestReferral except that UpdateDetails replaces FromContacts; the body
        /// goes to the quote path.
        /// </summary>
        public Task<LeadsServiceResult> RequestQuote(string firstName,
            string surname,
            IEnumerable<string> products,
            string mobileprefix,
            string mobileNumber,
            string emailAddress,
            bool updateDetails)
        {
            return PostAsync<LeadsServiceResult>("leads/quote", new
            {
                FirstName = firstName,
                Surname = surname,
                Products = products,
                MobilePrefix = mobileprefix,
                MobileNumber = mobileNumber,
                EmailAddress = emailAddress,
                UpdateDetails = updateDetails
            }, HandleErrorResponse);
        }

        public Task<GetChangeRequestTypesParameterMappedResult> GetChangeRequestTypes()
        {
            // Works on a copy of the service-wide default headers, so the version header is only
            // sent on this request.
            var headers = new Dictionary<string, string>(this.DefaultRequestHeaders);

            // If the defaults already define api-version, that value is kept. The check is needed
            // because Dictionary.Add throws on a duplicate key.
            if (!headers.ContainsKey("api-version"))
            {
                // change request endpoints are not part of mobile api yet
                // therefore api version has to be 2.0
                headers.Add("api-version", "2.0");
            }

            // The headers are passed by name, so the base call's other optional parameters keep
            // their defaults.
            return GetAsync<GetChangeRequestTypesParameterMappedResult>("changerequest/types", headers: headers);
        }

        /// <summary>
        /// Posts to the changerequest path instead of a leads path, but shares the result type and
        /// the conflict handler.
        /// </summary>
        public Task<LeadsServiceResult> RequestChange(
            string policyNumber, string riskKey, string mobileNumber, string mobileNumberCountry, string changeType, string notes)
        {
            return PostAsync<LeadsServiceResult>("changerequest/submit", new
            {
                PolicyNumber = policyNumber,
                RiskKey = riskKey,
                MobileNumber = mobileNumber,
                MobileNumberCountry = mobileNumberCountry,
                ChangeType = changeType,
                Notes = notes
            }, HandleErrorResponse);
        }

        // The request objects carry the same fields as the bodies above, under the same names.
        public Task<LeadsServiceResult> RequestReferral(RequestReferralRequest request)
            => PostAsync<LeadsServiceResult>("leads/referral", request, HandleErrorResponse);

        public Task<LeadsServiceResult> RequestQuote(RequestQuoteRequest request)
            => PostAsync<LeadsServiceResult>("leads/quote", request, HandleErrorResponse);

        public Task<LeadsServiceResult> RequestAmendment(RequestAmendmentRequest request)
            => PostAsync<LeadsServiceResult>("leads/amendment", request, HandleErrorResponse);

        public Task<LeadsServiceResult> RequestClaim(RequestClaimRequest request)
            => PostAsync<LeadsServiceResult>("leads/claim", request, HandleErrorResponse);

        /// <summary>
        /// Same path as the argument-list RequestChange above, so both overloads reach one
        /// endpoint.
        /// </summary>
        public Task<LeadsServiceResult> RequestChange(RequestChangeRequest request)
            => PostAsync<LeadsServiceResult>("changerequest/submit", request, HandleErrorResponse);

        /// <summary>
        /// Error callback given to every POST in this class with the status code and raw body. For
        /// any status other than 409 it returns without acting.
        /// </summary>
        private void HandleErrorResponse(HttpStatusCode statusCode, string body)
        {
            if (statusCode == HttpStatusCode.Conflict)
            {
                // The 409 body's Reason and Message become the exception's fields, so callers can
                // tell conflicts apart by Reason.
                LeadsConflictResponse conflictResponse = DeserializeJson<LeadsConflictResponse>(body);
                throw new LeadsConflictException(conflictResponse.Reason, conflictResponse.Message);
            }
        }
    }
}
