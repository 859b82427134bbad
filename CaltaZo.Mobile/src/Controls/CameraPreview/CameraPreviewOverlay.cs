/*
 * Declares an empty Xamarin.Forms view with only a parameterless constructor.
 */
using Xamarin.Forms;
namespace CaltaZo.Mobile.Controls.CameraPreview
{
    public class CameraPreviewOverlay : View
    {
        public CameraPreviewOverlay()
        {
        }
    }
}
