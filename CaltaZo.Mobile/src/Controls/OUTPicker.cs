using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A Picker whose font the platform renderer applies to its text (FontFamily and FontSize).
    /// </summary>
    public class OUTPicker : Picker
    {
    }
}
