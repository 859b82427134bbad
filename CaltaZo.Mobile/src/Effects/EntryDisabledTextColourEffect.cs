using Xamarin.Forms;

namespace CaltaZo.Mobile.Effects
{
    /// <summary>
    /// Keeps a disabled entry's text in its own colour instead of the platform's grey. The platform project supplies the effect under
    /// "CaltaZo.Mobile.EntryDisabledTextColourEffect"; where none is registered it does nothing.
    /// </summary>
    public class EntryDisabledTextColourEffect : RoutingEffect
    {
        public EntryDisabledTextColourEffect() : base("CaltaZo.Mobile.EntryDisabledTextColourEffect")
        {
        }
    }
}
