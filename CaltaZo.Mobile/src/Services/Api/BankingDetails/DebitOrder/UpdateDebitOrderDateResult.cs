namespace CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder
{
    public class UpdateDebitOrderDateResult
    {
        public string CustBankKey { get; set; }
    }
}
