using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using NativeMedia;
using CaltaZo.Mobile.Controls.FileUploadControl;
using CaltaZo.Mobile.Features.FileUpload.ContentTypes;
using CaltaZo.Mobile.Services.FileOptimizers;
using Refit;
using Serilog;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Helpers.FileUploadHelper
{
    /// <summary>
    /// Wraps the device gallery, camera and file pickers, then passes every pick through
    /// SanitiseFiles, so images come back recompressed and files over 10 MB come back flagged.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class FileUploadHelper : IFileUploadHelper
    {
        private readonly ImageOptimizer _imageOptimizer;
        /// <summary>
        /// Default folder for CreateTempFile when no appDir is passed.
        /// </summary>
        private string _appDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        public FileUploadHelper(ImageOptimizer imageOptimizer)
        {
            _imageOptimizer = imageOptimizer;
        }

        /// <summary>
        /// fileLimit caps how many items the gallery lets the user select. Returns an empty list
        /// when nothing was picked, but null when picking fails or times out. The single-item
        /// methods return an empty list in those cases.
        /// </summary>
        public async Task<List<FileData>> UploadMultipleMediaFiles(MediaFileType fileType, int fileLimit)
        {
            try
            {
                using CancellationTokenSource cancellation = new CancellationTokenSource();
                var fileList = new List<FileData>();

                // Tells MediaGallery which file types to show and how many items may be selected
                var request = new MediaPickRequest(fileLimit, new[] { fileType })
                {
                    PresentationSourceBounds = System.Drawing.Rectangle.Empty,
                    UseCreateChooser = true,
                    Title = "Select"
                };
                // After five minutes the pick is cancelled and the OperationCanceledException
                // below makes the method return null.
                cancellation.CancelAfter(TimeSpan.FromMinutes(5));

                var result = await MediaGallery.PickAsync(request, cancellation.Token);

                // A null result or a null file list is treated as an empty selection.
                var mediaFiles = result?.Files?.ToArray();
                if (mediaFiles is null)
                    return fileList;

                foreach (var file in mediaFiles)
                {
                    // The stream is handed to StreamPart and read again in SanitiseFiles, so only
                    // the picked file object is disposed here.
                    var stream = await file.OpenReadAsync();

                    fileList.Add(new FileData
                    {
                        FileName = file.NameWithoutExtension,
                        FileSize = GetFileSize(stream.Length),
                        File = new StreamPart(stream, file.NameWithoutExtension, file.ContentType),
                    });
                    file.Dispose();
                }

                // Quality 60 on the 0 to 100 scale; SanitiseFiles also limits images to 1500 by
                // 1500.
                return await SanitiseFiles(fileList, 60);
            }
            catch (OperationCanceledException exception)
            {
                Log.Error(exception, $"Choose multiple photos got cancelled.");
            }
            catch (Exception exception)
            {
                Log.Error(exception, $"Something went wrong while choosing multiple photos.");
            }
            return null;
        }

        /// <summary>
        /// Gets a stream result from a taken photo from the device camera
        /// </summary>
        public async Task<List<FileData>> TakePhoto()
        {
            try
            {
                // Missing capture support or refused camera permission returns null. Exceptions
                // return an empty list instead.
                if (!MediaGallery.CheckCapturePhotoSupport())
                    return null;
                //The core library has a Media Plugin for getting picture streams from the gallery, however some devices have
                //compatibility issues with that. We had to implement a Xamarin Essetials MediaPicker as well which need permissions to be checked first
                var permission = await Permissions.RequestAsync<Permissions.Camera>();
                if (permission != PermissionStatus.Granted)
                    return null;
                // A null file reaches OpenReadAsync, which throws; the general catch then makes
                // the method return an empty list.
                var file = await MediaPicker.CapturePhotoAsync();
                var stream = await file.OpenReadAsync();
                var capturedFile = new List<FileData>() { new FileData()
                {
                    FileName = file.FileName,
                    FileSize = GetFileSize(stream.Length),
                    File = new StreamPart(stream, file.FileName, file.ContentType),
                    FilePath = file.FullPath
                } };
                return await SanitiseFiles(capturedFile, 60);
            }
            catch (OperationCanceledException exception)
            {
                Log.Error(exception, $"An operation got cancelled while taking a photo.");
            }
            catch (Exception exception)
            {
                Log.Error(exception, $"Something went wrong while taking a photo.");
            }
            return new List<FileData>();
        }

        /// <summary>
        /// Gets a stream result from an image the user chooses from their gallery/photo library
        /// </summary>

        public async Task<List<FileData>> ChooseSingleImage()
        {
            try
            {
                // A null result throws at OpenReadAsync and ends in the empty list returned below.
                var result = await MediaPicker.PickPhotoAsync();
                var stream = await result.OpenReadAsync();
                var selectedPhoto = new List<FileData>() { new FileData()
                {
                    FileName = result.FileName,
                    FileSize = GetFileSize(stream.Length),
                    File = new StreamPart(stream, result.FileName, result.ContentType),
                    FilePath = result.FullPath
                } };
                return await SanitiseFiles(selectedPhoto, 60);
            }
            catch (OperationCanceledException exception)
            {
                Log.Error(exception, $"An operation got cancelled while choosing a single image.");
            }
            catch (Exception exception)
            {
                Log.Error(exception, $"Something went wrong trying to choose a single image.");
            }
            return new List<FileData>();
        }

        /// <summary>
        /// Method that creates a temporary file on the device the user can view. It can be overriden if specific app path is needed.
        /// </summary>
        public async Task<string> CreateTempFile(Stream stream, string fileName, string appDir = null)
        {
            // Without appDir, LocalApplicationData is used; the folder is created if missing.
            if (!Directory.Exists(appDir ?? _appDir))
                Directory.CreateDirectory(appDir ?? _appDir);

            string filePath = Path.Combine(appDir ?? _appDir, fileName);

            // FileMode.Create replaces any existing file with the same name.
            using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
            {
                // Rewinds so a stream that was already read is copied whole. This needs a seekable
                // stream.
                stream.Seek(0, SeekOrigin.Begin);
                await stream.CopyToAsync(fileStream);
            }

            return filePath;
        }

        /// <summary>
        /// Removes file from device by using the path of the file, writes a message if file was not found.
        /// </summary>
        public void DeleteFileFromAppDir(string path)
        {
            if (!File.Exists(path))
                Console.WriteLine("File does not exist.");
            else
                File.Delete(path);
        }

        /// <summary>
        /// Returns a filestream by using the path of the file.
        /// </summary>
        public FileStream GetStreamFromPath(string filePath)
        {
            // A missing file is only logged. File.OpenRead then throws FileNotFoundException to
            // the caller.
            if (!File.Exists(filePath))
                Console.WriteLine("File does not exist");
            return File.OpenRead(filePath);
        }

        /// <summary>
        /// Returns a url by using the passed in policykey as a string.
        /// </summary>
        /// <param name="policyKey">The policy key is:
        /// <list type="bullet">
        /// <item>The unique policy identifier</item>
        /// <item>Cas claim number, if claim identified with CAS</item>
        /// </list>
        /// </param>
        public string GetUrl(string policyKey)
        {
            // For example, policy key ABC123 gives "claims/upload-claim-documents/ABC123", a
            // relative path.
            return "claims/upload-claim-documents/" + policyKey;
        }

        /// <summary>
        /// Method allowing a user to select an file from their gallery paired with the file streams.
        /// </summary>
        public async Task<FileData> ChooseFile()
        {
            try
            {
                //Dictionary to set file types selectable to the user based on the Device platform.
                var customFileTypes = new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    { DevicePlatform.iOS, new[] { "public.image", "com.adobe.pdf", "com.microsoft.word.doc" } },
                    { DevicePlatform.Android, new[] { "image/*", "application/pdf", "application/msword", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" } },
                };

                var fileTypes = new FilePickerFileType(customFileTypes);

                //File picker provides option to select an file, and gives us the selected file as a stream result.
                var result = await FilePicker.PickAsync(new PickOptions
                {
                    FileTypes = fileTypes
                });
                // A null result throws here, and the catch returns an empty FileData.
                var stream = await result.OpenReadAsync();
                var file = new FileData
                {
                    File = new StreamPart(stream, result.FileName, result.ContentType),
                    FileSize = GetFileSize(stream.Length),
                    FileName = result.FileName,
                    FilePath = result.FullPath
                };

                // SanitiseFiles leaves out a file whose processing threw, so FirstOrDefault can
                // yield null.
                return (await SanitiseFiles(
                    new List<FileData>
                    { file }, 60))
                    .FirstOrDefault();
            }
            catch (Exception exception)
            {
                Log.Error(exception, $"Something went wrong while choosing a file");
            }
            return new FileData();
        }

        /// <summary> Reduces the aspect ratio and quality of the image. </summary>
        /// <param name="compressionQuality"> Where {0} is the lowest, and {100} is the highest. </param>
        private async Task<List<FileData>> SanitiseFiles(List<FileData> files, int compressionQuality)
        {
            // Each entry is rebuilt with a null content type, so results carry no ContentType.
            // Files whose processing throws are logged and left out, so the output can be shorter
            // than the input.
            List<FileData> fileList = new List<FileData>();
            if (files is null || files.Count < 1)
                return new List<FileData>();
            foreach (FileData file in files)
            {
                try
                {
                    Stream stream;
                    var contentType = file.File.ContentType;
                    // Anything that is not PDF, .doc, .docx or listed in VideoContentTypes is
                    // treated as an image and recompressed.
                    if (contentType != "application/pdf" && contentType != "application/msword" &&
                        contentType != "application/vnd.openxmlformats-officedocument.wordprocessingml.document"
                        && !VideoContentTypes.Contains(contentType))
                    {
                        Stream original = file.File.Value;
                        Console.WriteLine($"Original image size: {GetFileSize(original.Length)}");
                        // The caller's quality is passed with a 1500 by 1500 size limit.
                        stream = await _imageOptimizer.OptimizeAsync(original, compressionQuality, 1500, 1500);
                        Console.WriteLine($"Optimized image size: {GetFileSize(stream.Length)}");
                    }
                    else
                    {
                        stream = file.File.Value;
                    }
                    // The limit is checked after optimisation, so a 12 MB photo that shrinks to 2
                    // MB passes. Oversized files are still returned, marked with ErrorMessage, and
                    // 10000000 bytes displays as "10 MB".
                    if (stream.Length > 10000000)
                    {
                        fileList.Add(
                            new FileData()
                            {
                                FileName = file.FileName,
                                FileSize = GetFileSize(stream.Length),
                                File = new StreamPart(stream, file.FileName, null),
                                ErrorMessage = "File exceeds max size of 10 MB",
                                FilePath = file.FilePath
                            });
                        continue;
                    }
                    fileList.Add(
                            new FileData()
                            {
                                FileName = file.FileName,
                                FileSize = GetFileSize(stream.Length),
                                File = new StreamPart(stream, file.FileName, null),
                                FilePath = file.FilePath
                            });
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Something went wrong during file optimisation. "
                        + "Filetype:{ContentType}", file.File.ContentType);
                }
            }
            return fileList;
        }

        /// <summary>
        /// Uses decimal steps of 1000, not 1024. For example, 1500000 gives "1.5 MB" and 999 gives
        /// "999 B". The sign is written separately from the absolute value, and EB is the largest
        /// unit.
        /// </summary>
        public string GetFileSize(long streamLength)
        {
            int order = 0;
            string[] sizeSuffixes = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
            // long.MinValue makes Math.Abs throw OverflowException.
            double len = Math.Abs(streamLength);
            while (len >= 1000 && order < sizeSuffixes.Length - 1)
            {
                order++;
                len = len / 1000;
            }

            // Adjust the format string to your preferences.
            // For example "{0:0.#}{1}" would show a single decimal place, and no space.
            return String.Format("{0}{1:0.#} {2}", streamLength < 0 ? "-" : string.Empty, len, sizeSuffixes[order]);
        }

        /// <summary>
        /// Returns (extension, null) on a match or (null, message) when no signature matches. Each
        /// check reads from position 0, so the stream must be seekable, and it is left after the
        /// last bytes read.
        /// </summary>
        public (string, string) GetFileExtensionFromStream(Stream stream)
        {
            var magicBytesRecord = new[]
            {
                (new byte[] { 0xFF, 0xD8, 0xFF }, 0),//jpeg
                (new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 1),//png
                (new byte[] { 0x49, 0x49, 0x2A, 0x00 }, 2),//tiff (little endian)
                (new byte[] { 0x4D, 0x4D, 0x00, 0x2A }, 3),//tiff (big endian)
                (new byte[] { 0x25, 0x50, 0x44, 0x46 }, 4)//pdf
            };

            foreach (var magicByte in magicBytesRecord)
            {
                // The buffer matches each signature's length so SequenceEqual compares like with
                // like.
                var fileVersion = new byte[magicByte.Item1.Length];
                var property = new Span<byte>(magicByte.Item1);
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(fileVersion, 0, fileVersion.Length);
                // Both TIFF byte orders map to ".tiff".
                if (property.SequenceEqual(fileVersion))
                    switch (magicByte.Item2)
                    {
                        case 0: return (".jpg", null!);
                        case 1: return (".png", null!);
                        case 2: return (".tiff", null!);
                        case 3: return (".tiff", null!);
                        case 4: return (".pdf", null!);
                        default: return (null!, "File type unknown");
                    }
            }

            return (null!, "File type unknown");
        }
    }
}
