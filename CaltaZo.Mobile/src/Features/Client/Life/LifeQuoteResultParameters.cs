/*
 * Carries a quote's monthly premium and message number, named like the confirmation screen's keys.
 */
namespace CaltaZo.Mobile.Features.Client.Life
{
    public class LifeQuoteResultParameters
    {

        public decimal MonthlyPremium { get; set; }

        public string MessageNumber { get; set; }

        public LifeQuoteResultParameters()
        { }
    }
}
