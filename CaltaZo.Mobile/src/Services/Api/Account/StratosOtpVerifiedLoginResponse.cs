/*
 * Details returned after an OTP-verified login: cell number, email, first name, surname and
 * identity number.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class StratosOtpVerifiedLoginResponse
    {
        public string ContactNumberCell { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string IdentityNumber { get; set; }
        public string Surname { get; set; }
    }
}
