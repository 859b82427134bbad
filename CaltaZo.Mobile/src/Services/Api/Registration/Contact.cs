/*
 * Plain data object with no behaviour of its own: a contact's name, surname, email, mobile number
 * and customer detail key, plus three yes/no flags that are set and read by other code.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents the identified contact
    /// </summary>
    /// <see cref="CaltaZo.Mobile.Services.Api.Registration.RegistrationApi.FetchContactsForPolicyNumber(FetchContactsForPolicyNumberRequest)" />
    public class Contact
    {
        public string Name { get; set; }

        public string Surname { get; set; }

        public string Email { get; set; }

        public string MobileNumber { get; set; }

        public string CustomerDetailKey { get; set; }

        public bool AlreadyLinked { get; set; }

        public bool VerificationRequired { get; set; }

        public bool Authorized { get; set; }
    }
}
