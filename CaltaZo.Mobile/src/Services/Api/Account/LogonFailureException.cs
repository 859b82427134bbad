/*
 * Carries the server's logon failure reason and account id. The message goes to the base
 * Exception; LoginRefresh passes null for both strings.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class LogonFailureException : Exception
    {
        public LogonFailureException(LogonFailureReason reason, string message, string accountId) : base(message)
        {
            Reason = reason;
            AccountId = accountId;
        }

        public LogonFailureReason Reason { get; }

        public string AccountId { get; }
    }
}
