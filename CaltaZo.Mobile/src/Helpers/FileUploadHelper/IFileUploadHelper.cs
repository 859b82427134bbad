/*
 * Declares the file-handling operations used by the app: picking files, images, multiple media
 * items or photos as FileData, writing a stream to a temporary file, opening or deleting files by
 * path, and producing strings from a policy key or a stream length.
 */
using NativeMedia;
using CaltaZo.Mobile.Controls.FileUploadControl;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Helpers.FileUploadHelper
{
    public interface IFileUploadHelper
    {
        Task<FileData> ChooseFile();

        Task<List<FileData>> UploadMultipleMediaFiles(MediaFileType fileType, int fileLimit);

        Task<List<FileData>> TakePhoto();
        Task<List<FileData>> ChooseSingleImage();
        Task<string> CreateTempFile(Stream stream, string fileName, string appDir = null);
        void DeleteFileFromAppDir(string path);
        FileStream GetStreamFromPath(string filePath);
        string GetUrl(string policyKey);
        string GetFileSize(long streamLength);
        (string type, string extension) GetFileExtensionFromStream(Stream stream);
    }
}
