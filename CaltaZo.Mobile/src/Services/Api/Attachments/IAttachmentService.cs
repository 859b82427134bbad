/*
 * Refit multipart POST to /attachments. Each string argument becomes a form part alongside the
 * file stream, separated by a fixed boundary.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Attachments
{
    public interface IAttachmentService
    {
        [Post("/attachments")]
        [Multipart("----AttachmentBoundary")]
        Task SubmitAttachment(string key, string reference, string imageDescription, string secondaryReference, StreamPart fileUpload, string fileName);
    }
}
