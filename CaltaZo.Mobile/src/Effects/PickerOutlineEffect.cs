using Xamarin.Forms;

namespace CaltaZo.Mobile.Effects
{
    /// <summary>
    /// Draws a picker without its platform underline, with a drop-down arrow. The platform project supplies the effect under
    /// "CaltaZo.Mobile.PickerOutlineEffect"; where none is registered it does nothing.
    /// </summary>
    public class PickerOutlineEffect : RoutingEffect
    {
        public PickerOutlineEffect() : base("CaltaZo.Mobile.PickerOutlineEffect")
        {
        }
    }
}
