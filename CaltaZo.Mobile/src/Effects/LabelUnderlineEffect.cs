using Xamarin.Forms;

namespace CaltaZo.Mobile.Effects
{
    /// <summary>
    /// Underlines a label's text. The platform project supplies the effect under
    /// "CaltaZo.Mobile.LabelUnderlineEffect"; where none is registered it does nothing.
    /// </summary>
    public class LabelUnderlineEffect : RoutingEffect
    {
        public LabelUnderlineEffect() : base("CaltaZo.Mobile.LabelUnderlineEffect")
        {
        }
    }
}
