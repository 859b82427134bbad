/*
 * Banking text constant holding the "Business Account" account-type label.
 */
namespace CaltaZo.Mobile.Helpers
{
    public static class BankingConstants
    {
        public const string BusinessAccount = "Business Account";
    }
}
