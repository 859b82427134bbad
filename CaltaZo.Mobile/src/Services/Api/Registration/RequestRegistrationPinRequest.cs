/*
 * Request body naming the channel for a registration pin, with an optional OTP setting.
 */
using CaltaZo.Mobile.Services.Api.Account;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    public sealed class RequestRegistrationPinRequest
    {
        public CommunicationChannelType Channel { get; set; }
        public OtpSettingType? OtpSetting { get; set; }
    }
}
