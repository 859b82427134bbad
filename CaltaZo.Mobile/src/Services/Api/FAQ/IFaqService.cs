/*
 * Fetches FAQ content for one FaqType category asynchronously.
 */
using CaltaZo.Mobile.Services.Api.FAQ.DTO;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.FAQ
{
    public interface IFaqService
    {
        Task<GetFaqResult> GetFaq(FaqType type);
    }
}
