using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A full-screen background Image; the platform loads it scaled down to the size it is shown at.
    /// </summary>
    public class OptimizedImage : Image
    {
    }
}
