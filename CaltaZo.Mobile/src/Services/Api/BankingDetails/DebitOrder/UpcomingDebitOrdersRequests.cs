using System;

namespace CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder
{
    public class UpcomingDebitOrdersRequests
    {
        public string RiskKey { get; set; }
        public DateTime StartDate { get; set; }
    }
}
