/*
 * Requests a life quote asynchronously from a single request object.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.LifeQuote
{
    public interface ILifeQuoteService
    {
        Task<LifeQuoteResponse> GetQuote(LifeQuoteRequest request);
    }
}
