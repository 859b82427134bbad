/*
 * One contact value and its channel type, as listed in CreateLoginOtpResponse.
 */
using CaltaZo.Mobile.Services.Api.Registration;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class CreateOtpContact
    {
        public CommunicationChannelType CommunicationChannel { get; set; }
        public string Contact { get; set; }
    }
}
