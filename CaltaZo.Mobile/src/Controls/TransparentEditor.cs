using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// An Editor drawn without its own background or underline (the platform renderer does the
    /// drawing).
    /// </summary>
    public class TransparentEditor : Editor
    {
        public TransparentEditor()
        {
            BackgroundColor = Color.Transparent;
        }
    }
}
