/*
 * Posts document requests and fetches collection dates through the authenticated HTTP base,
 * returning the base's tasks directly without awaiting them.
 */
using CaltaZo.Mobile.Features.Client.Documents;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Documents
{
    public class DocumentService : AuthenticatedHttpService, IDocumentService
    {
        public DocumentService(IAuthProvider authProvider)
        : base(authProvider)
        {
        }

        public Task<DocumentResponse> SendClientDocumentationAsync(DocumentRequest documentRequest)
        {
            return PostAsync<DocumentResponse>("documentation/sendclientdocumentation", documentRequest);
        }

        public Task<GetDateRangeResponse> GetCollectionDatesAsync(string policyNumber, string productCode)
        {
            // Both values go into the path as given, so policy "P1" and product "X" request
            // documentation/dates/P1/X.
            return GetAsync<GetDateRangeResponse>($"documentation/dates/{policyNumber}/{productCode}");
        }
    }
}
