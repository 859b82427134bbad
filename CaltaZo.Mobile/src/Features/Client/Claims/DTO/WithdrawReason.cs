/*
 * Holds one claim withdrawal reason: a flow code and description alongside Summit code and
 * description.
 */
namespace CaltaZo.Mobile.Features.Client.Claims.DTO
{
    public class WithdrawReason
    {
        public string FlowCode { get; set; }
        public string Description { get; set; }
        public string SummitDescription { get; set; }
        public string SummitCode { get; set; }
    }
}
