/*
 * Login OTP request keyed by identity number. The channel defaults to CellNumber, and OtpSetting
 * may stay null.
 */
using CaltaZo.Mobile.Services.Api.Registration;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class CreateStratosLoginOtpRequest
    {
        public CommunicationChannelType CommunicationChannel { get; set; } = CommunicationChannelType.CellNumber;
        public string IdentityNumber { get; set; }
        public OtpSettingType? OtpSetting { get; set; }
        public string AndroidHashKey { get; set; }
    }
}
