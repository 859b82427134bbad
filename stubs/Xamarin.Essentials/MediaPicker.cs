// Stand-in for Xamarin.Essentials.MediaPicker: the camera and the gallery give the photos a caller queued.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class MediaPicker
    {
        /// <summary>
        /// Photos the person will take or pick, in order; when empty the person cancels (null).
        /// </summary>
        public static Queue<FileResult> Queued { get; } = new Queue<FileResult>();

        public static bool IsCaptureSupported => true;

        public static Task<FileResult> CapturePhotoAsync() => Task.FromResult(Next());

        public static Task<FileResult> PickPhotoAsync() => Task.FromResult(Next());

        private static FileResult Next()
        {
            lock (Queued)
            {
                return Queued.Count > 0 ? Queued.Dequeue() : null;
            }
        }
    }
}
