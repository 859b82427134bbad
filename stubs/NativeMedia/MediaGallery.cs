// Stand-in for NativeMedia (Xamarin.MediaGallery): the device's gallery gives the files a caller queued.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace NativeMedia
{
    public enum MediaFileType
    {
        Image,
        Video
    }

    public interface IMediaFile : IDisposable
    {
        string NameWithoutExtension { get; }

        string ContentType { get; }

        Task<Stream> OpenReadAsync();
    }

    /// <summary>
    /// A picture or video in the gallery, kept as a file on the device.
    /// </summary>
    public class MediaFile : IMediaFile
    {
        public MediaFile(string path, string contentType)
        {
            Path = path;
            ContentType = contentType;
        }

        public string Path { get; }

        public string NameWithoutExtension => System.IO.Path.GetFileNameWithoutExtension(Path);

        public string ContentType { get; }

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(Path));

        public void Dispose()
        {
        }
    }

    public class MediaPickRequest
    {
        public MediaPickRequest(int selectionLimit = 1, params MediaFileType[] types)
        {
            SelectionLimit = selectionLimit;
        }

        public int SelectionLimit { get; }

        public Rectangle PresentationSourceBounds { get; set; }

        public bool UseCreateChooser { get; set; }

        public string Title { get; set; }
    }

    public class MediaPickResult
    {
        public MediaPickResult(IEnumerable<IMediaFile> files)
        {
            Files = files;
        }

        public IEnumerable<IMediaFile> Files { get; }
    }

    public static class MediaGallery
    {
        /// <summary>
        /// What the person will select at each pick, in order; when empty the person cancels (null).
        /// </summary>
        public static Queue<IEnumerable<IMediaFile>> Queued { get; } = new Queue<IEnumerable<IMediaFile>>();

        public static bool CheckCapturePhotoSupport() => true;

        /// <summary>
        /// The gallery lets no more than the request's limit be selected.
        /// </summary>
        public static Task<MediaPickResult> PickAsync(MediaPickRequest request, CancellationToken token = default)
        {
            token.ThrowIfCancellationRequested();
            lock (Queued)
            {
                if (Queued.Count == 0)
                {
                    return Task.FromResult<MediaPickResult>(null);
                }

                var files = Queued.Dequeue().Take(request.SelectionLimit).ToList();
                return Task.FromResult(new MediaPickResult(files));
            }
        }
    }
}
