/*
 * Posts a life quote request to the v2 premium calculation endpoint and returns the base's task
 * for the monthly premium.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.LifeQuote
{
    public class LifeQuoteService : AuthenticatedHttpService, ILifeQuoteService
    {
        public LifeQuoteService(IAuthProvider authProvider) : base(authProvider)
        {
        }

        public Task<LifeQuoteResponse> GetQuote(LifeQuoteRequest request)
        {
            return PostAsync<LifeQuoteResponse>("premiumcalc/v2/life", request);
        }
    }
}
