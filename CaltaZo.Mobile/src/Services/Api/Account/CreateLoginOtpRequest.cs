/*
 * Request for a login one-time PIN over a chosen channel; OtpSetting is nullable, so it may be
 * left unset.
 */
using CaltaZo.Mobile.Services.Api.Registration;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class CreateLoginOtpRequest
    {
        public string CustomerDetailKey { get; set; }
        public CommunicationChannelType CommunicationChannel { get; set; }
        public OtpSettingType? OtpSetting { get; set; }
        public string AndroidHashKey { get; set; }
    }
}
