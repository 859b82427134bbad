// Stand-in for Xamarin.Essentials.Contacts: the contact picker gives the contacts a caller queued.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class ContactPhone
    {
        public ContactPhone(string phoneNumber)
        {
            PhoneNumber = phoneNumber;
        }

        public string PhoneNumber { get; }
    }

    public class ContactEmail
    {
        public ContactEmail(string emailAddress)
        {
            EmailAddress = emailAddress;
        }

        public string EmailAddress { get; }
    }

    public class Contact
    {
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public List<ContactPhone> Phones { get; set; } = new List<ContactPhone>();
        public List<ContactEmail> Emails { get; set; } = new List<ContactEmail>();
    }

    public static class Contacts
    {
        /// <summary>
        /// Contacts the person will pick, in order; when empty the person cancels (null).
        /// </summary>
        public static Queue<Contact> Queued { get; } = new Queue<Contact>();

        public static Task<Contact> PickContactAsync()
        {
            lock (Queued)
            {
                return Task.FromResult(Queued.Count > 0 ? Queued.Dequeue() : null);
            }
        }
    }
}
