/*
 * Response shapes for a contact-details request: a status result listing people grouped by policy
 * number, plus other contacts outside any policy. Each person record holds names, role, ID type
 * and number, email, and phone and fax numbers. Dialling codes are kept in their own string
 * fields.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ContactDetails
{
    public class GetContactDetailsResult : GenericStatusResult
    {
        public List<GetContactDetailsPolicyResult> PolicyList { get; set; }
        /// <summary>
        /// Reuses the per-person shape but carries no policy number.
        /// </summary>
        public List<GetContactDetailsPolicyPersonResult> OtherContacts { get; set; }
    }

    public class GetContactDetailsPolicyResult
    {
        /// <summary>
        /// Contacts belonging to the policy identified by PolicyNumber.
        /// </summary>
        public List<GetContactDetailsPolicyPersonResult> PersonList { get; set; }
        public string PolicyNumber { get; set; }
    }

    public class GetContactDetailsPolicyPersonResult
    {
        public string FaxWork { get; set; }
        public string MobileNumber { get; set; }
        public string MobileCode { get; set; }
        public string PhoneWork { get; set; }
        public string PhoneHomeCode { get; set; }
        public string PhoneWorkCode { get; set; }
        public string CustomerDetailKey { get; set; }
        public string PhoneHome { get; set; }
        public string FaxWorkCode { get; set; }
        public string EmailAddress { get; set; }
        public string PersonRole { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string IDType { get; set; }
        public string IDNumber { get; set; }
    }
}
