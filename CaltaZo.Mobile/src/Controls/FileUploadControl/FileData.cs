using System.IO;
using Refit;

namespace CaltaZo.Mobile.Controls.FileUploadControl
{
    /// <summary>
    /// A file chosen for upload: its name, where it came from, its size as shown ("1.2 MB"), its
    /// content as a multipart part (File), a buffer its upload can be replayed from (MStream), and
    /// the message shown when it could not be used.
    /// </summary>
    public class FileData
    {
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string FileSize { get; set; }
        public StreamPart File { get; set; }
        public MemoryStream MStream { get; set; }
        public string ErrorMessage { get; set; }
    }
}
