using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace CaltaZo.Mobile.Controls.Aura.Map
{
    /// <summary>
    /// A pin on a panic-assistance map drawn with its own Image (for example a responder's car).
    /// </summary>
    public class PanicAssistMapPin : Pin
    {
        public ImageSource Image { get; set; }
    }
}
