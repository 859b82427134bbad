using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The app's plain button; its look comes from the style it is given.
    /// </summary>
    public class OUTButton : Button
    {
    }
}
