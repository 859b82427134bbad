using Xamarin.Forms;

namespace CaltaZo.Mobile.Effects
{
    /// <summary>
    /// Platform tweaks for the carousel (paging, no over-scroll glow). The platform project supplies the effect under
    /// "CaltaZo.Mobile.CarouselViewEffect"; where none is registered it does nothing.
    /// </summary>
    public class CarouselViewEffect : RoutingEffect
    {
        public CarouselViewEffect() : base("CaltaZo.Mobile.CarouselViewEffect")
        {
        }
    }
}
