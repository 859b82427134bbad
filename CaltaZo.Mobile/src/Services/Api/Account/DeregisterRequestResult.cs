/*
 * Result that DeregisterProfile gets from account/deregister: a message number and a reason.
 */
namespace CaltaZo.Mobile.Services.Api.Account
{
    public class DeregisterRequestResult
    {
        public string MessageNumber { get; set; }

        public string Reason { get; set; }
    }
}
