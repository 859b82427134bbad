/*
 * Situations an OTP is used in. Generic is 0 and so the default, and three members are login
 * variants.
 */
namespace CaltaZo.Mobile.Services.Api.OTP
{
    public enum CommunicationContextType
    {
        Generic,
        Banking,
        AccountRegistration,
        ChangeOfBankingDetails,
        ChangeOfContactDetails,
        RequestToUpdateContactDetails,
        OtpLogin,
        RsaIdNumberOtpLogin,
        PolicyNumberOtpLogin
    }
}
