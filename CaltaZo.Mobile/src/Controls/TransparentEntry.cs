using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// An Entry drawn without its own background or underline (the platform renderer does the
    /// drawing); a form field around it supplies the line.
    /// </summary>
    public class TransparentEntry : Entry
    {
        public TransparentEntry()
        {
            BackgroundColor = Color.Transparent;
        }
    }
}
