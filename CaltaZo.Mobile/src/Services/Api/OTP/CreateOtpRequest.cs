/*
 * Request body for an OTP: the context, the channel, an Android hash key and an optional setting.
 */
using System.Numerics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Registration;

namespace CaltaZo.Mobile.Services.Api.OTP;

public class CreateOtpRequest
{
    public CommunicationContextType Context { get; set; }
    /// <summary>
    /// Defaults to All when the caller sets no channel.
    /// </summary>
    public CommunicationChannelType CommunicationChannel { get; set; } = CommunicationChannelType.All;
    public string AndroidHashKey { get; set; }
    public OtpSettingType? OtpSetting { get; set; }
}
