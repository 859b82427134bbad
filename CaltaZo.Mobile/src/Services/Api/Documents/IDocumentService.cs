/*
 * Sends client documentation and fetches a date range for a policy number and product code.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Documents
{
    public interface IDocumentService
    {
        Task<DocumentResponse> SendClientDocumentationAsync(DocumentRequest documentRequest);
        Task<GetDateRangeResponse> GetCollectionDatesAsync(string policyNumber, string productCode);
    }
}
