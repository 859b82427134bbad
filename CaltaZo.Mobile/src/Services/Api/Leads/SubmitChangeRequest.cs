/*
 * Has the same fields as RequestChangeRequest, but ILeadsService.RequestChange takes
 * RequestChangeRequest, not this type.
 */
namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class SubmitChangeRequest
    {
        public string PolicyNumber { get; set; }

        public string RiskKey { get; set; }

        public string MobileNumber { get; set; }

        public string MobileNumberCountry { get; set; }

        public string ChangeType { get; set; }

        public string Notes { get; set; }
    }
}
