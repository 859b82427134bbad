/*
 * Wraps two contact-detail endpoints over the shared authenticated HTTP base: a GET that fetches
 * the current details, and a POST that sends updated details for a non-client.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.Account;

namespace CaltaZo.Mobile.Services.Api.ContactDetails
{
    public class ContactDetailsService : AuthenticatedHttpService, IContactDetailsService
    {
        public ContactDetailsService(IAuthProvider authProvider)
            : base(authProvider)
        {

        }

        public Task<GetContactDetailsResult> GetContactDetails()
        {
            return GetAsync<GetContactDetailsResult>("contacts/details");
        }

        public Task<GenericStatusResult> UpdateContactDetails(string idNumber, string firstName, string surname, string emailAddress, string mobileCode, string mobileNumber)
        {
            // The property names of the anonymous object become the posted body fields. The status
            // callback maps NotFound to InvalidAccountOrPinException and Gone to
            // PinExpiredException, and any other status leaves the switch without throwing here.
            return PostAsync<GenericStatusResult>("contacts/updatenonclient", new
            {
                IDNumber = idNumber,
                FirstName = firstName,
                Surname = surname,
                EmailAddress = emailAddress,
                MobileCode = mobileCode,
                MobileNumber = mobileNumber
            }, (statusCode, body) =>
            {
                switch (statusCode)
                {
                    case System.Net.HttpStatusCode.NotFound:
                        throw new InvalidAccountOrPinException();
                    case System.Net.HttpStatusCode.Gone:
                        throw new PinExpiredException();
                }
            });
        }
    }
}
