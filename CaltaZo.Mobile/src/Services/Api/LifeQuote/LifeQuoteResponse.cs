/*
 * Life quote result, holding only the calculated monthly premium.
 */
namespace CaltaZo.Mobile.Services.Api.LifeQuote
{
    public class LifeQuoteResponse
    {
        public decimal MonthlyPremium { get; set; }
    }
}
