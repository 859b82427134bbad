/*
 * Fetches the FAQ entries for a given type through the authenticated HTTP base.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.FAQ.DTO;

namespace CaltaZo.Mobile.Services.Api.FAQ
{
    public class FaqService : AuthenticatedHttpService, IFaqService
    {
        public FaqService(IAuthProvider authProvider)
            : base(authProvider)
        {

        }

        public async Task<GetFaqResult> GetFaq(FaqType type)
        {
            // The string form of the type becomes the path segment after faqs/.
            return await GetAsync<GetFaqResult>($"faqs/{type}");
        }
    }
}
