/*
 * Reads contact details and updates them, with the mobile number split into a code and a number.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.ContactDetails
{
    public interface IContactDetailsService
    {
        Task<GetContactDetailsResult> GetContactDetails();
        Task<GenericStatusResult> UpdateContactDetails(string idNumber, string firstName, string surname, string emailAddress, string mobileCode, string mobileNumber);
    }
}
