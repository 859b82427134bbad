// Stand-in for Rg.Plugins.Popup: the page type shown over the app by IPopupNavigation.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>
    /// A page shown above the current page by <see cref="Contracts.IPopupNavigation"/>.
    /// </summary>
    public class PopupPage : ContentPage
    {
    }
}
