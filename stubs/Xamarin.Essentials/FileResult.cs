// Stand-in for Xamarin.Essentials.FileBase and FileResult: a file on the device's storage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FileBase
    {
        private static readonly Dictionary<string, string> s_contentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".png", "image/png" },
            { ".pdf", "application/pdf" },
            { ".doc", "application/msword" },
            { ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
        };

        public FileBase(string fullPath, string contentType = null)
        {
            FullPath = fullPath ?? throw new ArgumentNullException(nameof(fullPath));
            ContentType = contentType
                ?? (s_contentTypes.TryGetValue(Path.GetExtension(fullPath), out var type) ? type : "application/octet-stream");
        }

        public string FullPath { get; }

        public string FileName => Path.GetFileName(FullPath);

        public string ContentType { get; }

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public class FileResult : FileBase
    {
        public FileResult(string fullPath, string contentType = null)
            : base(fullPath, contentType)
        {
        }
    }

    /// <summary>
    /// What the portable build throws for device APIs; the app catches it around image reads.
    /// </summary>
    public class NotImplementedInReferenceAssemblyException : NotImplementedException
    {
    }
}
