/*
 * Refit multipart POST whose whole path comes from url through the {**url} placeholder, which
 * keeps slashes unescaped.
 */
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.ClaimFileUpload
{
    public interface IFileUploadService
    {
        [Post("/{**url}")]
        [Multipart("---CaltaZo-Claim---")]
        Task<bool> UploadFile(string url, string referenceNumber, IEnumerable<StreamPart> documents);
    }
}
