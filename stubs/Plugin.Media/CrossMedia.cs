// Stand-in for Plugin.Media: the device's camera and gallery give the photos a caller queued.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();

        /// <summary>
        /// Photos the person will take or pick, in order; when empty the person cancels (null).
        /// </summary>
        public static Queue<MediaFile> Queued { get; } = new Queue<MediaFile>();

        private sealed class MediaImplementation : IMedia
        {
            public bool IsCameraAvailable => true;

            public bool IsTakePhotoSupported => true;

            public bool IsPickPhotoSupported => true;

            public Task<bool> Initialize() => Task.FromResult(true);

            public Task<MediaFile> PickPhotoAsync() => Task.FromResult(Next());

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(Next());

            private static MediaFile Next()
            {
                lock (Queued)
                {
                    return Queued.Count > 0 ? Queued.Dequeue() : null;
                }
            }
        }
    }
}
