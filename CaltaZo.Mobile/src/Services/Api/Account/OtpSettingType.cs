/*
 * Two OTP setting modes. Default is 0, which is also the value of an unset field.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public enum OtpSettingType
    {
        Default, Strict
    }
}
