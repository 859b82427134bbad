using Xamarin.Forms;

namespace CaltaZo.Mobile.Effects
{
    /// <summary>
    /// Opens the keyboard in capitals. The platform project supplies the effect under
    /// "CaltaZo.Mobile.UpperCaseKeyboardEffect"; where none is registered it does nothing.
    /// </summary>
    public class UpperCaseKeyboardEffect : RoutingEffect
    {
        public UpperCaseKeyboardEffect() : base("CaltaZo.Mobile.UpperCaseKeyboardEffect")
        {
        }
    }
}
