/*
 * JSON body of a 403 login reply; Login copies its three fields into a LogonFailureException.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class LogonFailureResponse
    {
        public LogonFailureReason Reason { get; set; }
        public string Message { get; set; }
        public string AccountId { get; set; }
    }
}
