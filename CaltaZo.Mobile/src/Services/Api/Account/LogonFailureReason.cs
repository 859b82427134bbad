/*
 * Reasons a logon can fail. Unspecified is 0, so it is the default.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public enum LogonFailureReason
    {
        Unspecified,
        BadCredentials,
        AccountNotVerified,
        AccountLocked
    }
}
