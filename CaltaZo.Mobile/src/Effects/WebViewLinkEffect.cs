using Xamarin.Forms;

namespace CaltaZo.Mobile.Effects
{
    /// <summary>
    /// Opens links that ask for a new window in the same web view. The platform project supplies the effect under
    /// "CaltaZo.Mobile.WebViewLinkEffect"; where none is registered it does nothing.
    /// </summary>
    public class WebViewLinkEffect : RoutingEffect
    {
        public WebViewLinkEffect() : base("CaltaZo.Mobile.WebViewLinkEffect")
        {
        }
    }
}
