/*
 * A dynamic flow control that builds its view from services, optionally with a command and back
 * navigation, and validates itself.
 */
using CaltaZo.Mobile.Services.ServiceHelpers;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public interface IFlowControl
    {
        Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false);
        bool IsValid();
    }
}
