/*
 * Slider controller contract adding one hook that signals a finished selection.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    public interface ISliderController : IViewController, IVisualElementController, IElementController
    {
        void SendSelectionFinished();
    }
}
