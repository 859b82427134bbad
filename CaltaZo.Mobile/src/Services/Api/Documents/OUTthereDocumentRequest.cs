/*
 * Request body holding an email address and a recipient name.
 */
namespace CaltaZo.Mobile.Services.Api.Documents
{
    public class OUTthereDocumentRequest
    {
        public string EmailAddress { get; set; }
        public string RecipientName { get; set; }
    }
}
