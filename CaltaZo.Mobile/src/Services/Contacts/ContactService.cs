/*
 * Lets the user pick one device contact through Xamarin.Essentials and maps it to a PhoneContact,
 * and checks or requests the contacts-read permission. The first phone number is reduced to digits
 * and a leading 27 becomes 0. A cancelled pick or any exception gives null, and the exception is
 * logged.
 */
using Serilog;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Contacts
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ContactService : IContactsService
    {
        public bool RequiresPermissionsToPickContact { get => true; }

        public async Task<PhoneContact> PickContactAsync()
        {
            try
            {
                var contact = await global::Xamarin.Essentials.Contacts.PickContactAsync();

                if (contact != null)
                {
                    // Only the first number is used. It is trimmed and then stripped of every
                    // non-digit, so "+27 11 222 3333" becomes "27112223333". A contact with no
                    // numbers gives an empty string.
                    var phone = Regex.Replace((contact.Phones.Any() ? contact.Phones[0].PhoneNumber.Trim() : ""), "[^0-9]", "");

                    // Continuing the example, "27112223333" becomes "0112223333".
                    if (phone.StartsWith("27"))
                    {
                        phone = $"0{phone.Substring(2)}";
                    }

                    var email = contact.Emails.Any() ? contact.Emails[0].EmailAddress : "";

                    return new PhoneContact
                    {
                        ContactNumber = phone,
                        DisplayName= contact.DisplayName,
                        FirstName = contact.GivenName,
                        Surname= contact.FamilyName,
                        EmailAddress = email
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Select a contact");
            }

            // This is reached when the picker returns no contact or when the try block throws.
            return null;
        }

        public async Task<bool> HasPermissionsAsync()
        {
            return await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.ContactsRead>() == PermissionStatus.Granted;
        }

        public async Task<bool> RequestPermissionsAsync()
        {
            return await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.ContactsRead>() == PermissionStatus.Granted;
        }
    }
}
