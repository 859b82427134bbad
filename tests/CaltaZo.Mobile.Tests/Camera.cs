using System;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls.CameraPreview;
using CaltaZo.Mobile.Host;
using SkiaSharp;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Tests
{
    // The phone's camera, as a person uses it: open it from the page, point it at something, press the shutter.
    public static class Camera
    {
        /// <summary>Opens the camera with the page's button, points it at the picture and presses the shutter, on the app's main thread.</summary>
        public static async Task<TPage> TakePicture<TPage>(MobileHost host, Action openCamera, byte[] picture) where TPage : Page
        {
            host.RunOnMainThread(openCamera);
            var camera = await host.WaitFor<CameraPreviewView>();
            CameraView.Pictures.Enqueue(picture);
            host.RunOnMainThread(() => ((CameraPreviewViewModel)camera.BindingContext).ScanCommand.Execute(camera.FindByName<CameraView>("CameraView")));
            await Screen.Until(() => !(host.CurrentPage is CameraPreviewView));
            return await host.WaitFor<TPage>();
        }

        public static byte[] Photo()
        {
            using (var bitmap = new SKBitmap(320, 240))
            {
                bitmap.Erase(SKColors.SteelBlue);
                return bitmap.Encode(SKEncodedImageFormat.Jpeg, 90).ToArray();
            }
        }
    }
}
