/*
 * Pairs a communication channel with its contact value, both as strings.
 */
namespace CaltaZo.Mobile.Services.Api.OTP
{
    public class Contact
    {
        public string CommunicationChannel { get; set; }
        public string Contacts { get; set; }
    }
}
