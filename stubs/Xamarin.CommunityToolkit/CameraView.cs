// Stand-in for Xamarin.CommunityToolkit.UI.Views.CameraView (with CameraFlashMode and MediaCapturedEventArgs).
// Off a phone there is no lens: the pictures the camera "sees" are the ones queued in Pictures,
// and Shutter() delivers the next one through MediaCaptured as the real view does once a photo is taken.
using System;
using System.Collections.Concurrent;
using System.IO;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public enum CameraFlashMode
    {
        Off,
        On,
        Auto,
        Torch
    }

    public class MediaCapturedEventArgs : EventArgs
    {
        public MediaCapturedEventArgs(byte[] imageData)
        {
            ImageData = imageData;
            Image = ImageSource.FromStream(() => new MemoryStream(imageData));
        }

        public byte[] ImageData { get; }

        public ImageSource Image { get; }
    }

    public class CameraView : View
    {
        public static readonly BindableProperty FlashModeProperty =
            BindableProperty.Create(nameof(FlashMode), typeof(CameraFlashMode), typeof(CameraView), CameraFlashMode.Off);

        /// <summary>What the lens sees: each Shutter() takes the next picture (JPEG/PNG bytes).</summary>
        public static ConcurrentQueue<byte[]> Pictures { get; } = new ConcurrentQueue<byte[]>();

        public CameraFlashMode FlashMode
        {
            get => (CameraFlashMode)GetValue(FlashModeProperty);
            set => SetValue(FlashModeProperty, value);
        }

        public event EventHandler<MediaCapturedEventArgs> MediaCaptured;

        public void Shutter()
        {
            if (Pictures.TryDequeue(out var picture))
            {
                MediaCaptured?.Invoke(this, new MediaCapturedEventArgs(picture));
            }
        }
    }
}
