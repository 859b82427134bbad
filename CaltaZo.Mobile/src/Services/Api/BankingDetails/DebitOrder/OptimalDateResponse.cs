namespace CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder
{
    /// <summary>
    /// The suggested debit day of the month, as text; "0" when there is no suggestion.
    /// </summary>
    public class OptimalDateResponse
    {
        public string OptimalDebitDay { get; set; }
    }
}
