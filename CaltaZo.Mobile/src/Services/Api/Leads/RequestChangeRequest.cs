/*
 * Body posted by ILeadsService.RequestChange, naming the policy, risk and change type, a contact
 * number with its country, and notes.
 */
namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class RequestChangeRequest
    {
        public string PolicyNumber { get; set; }

        public string RiskKey { get; set; }

        public string MobileNumber { get; set; }

        public string MobileNumberCountry { get; set; }

        public string ChangeType { get; set; }

        public string Notes { get; set; }
    }
}
