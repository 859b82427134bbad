/*
 * Plain data holder for a picked contact. ContactService fills the names, number and email, and
 * leaves Id and ContactPrefix unset.
 */
namespace CaltaZo.Mobile.Services.Contacts
{
    public class PhoneContact
    {
        public string Id { get; set; }
        public string Surname { get; set; }
        public string FirstName { get; set; }
        public string DisplayName { get; set; }
        public string ContactNumber { get; set; }
        public MobilePrefixEnum ContactPrefix { get; set; }
        public string EmailAddress { get; set; }
    }
}
