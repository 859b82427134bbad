/*
 * Result of account creation: the account id and the PIN id used to confirm it.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class CreateAccountResult
    {
        public string AccountId { get; set; }
        public string PinId { get; set; }
    }
}
