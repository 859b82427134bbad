/*
 * Defines a view model that adds nothing to its base class beyond forwarding popup navigation.
 */
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Framework.Base;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    public class NextCollectionViewModel: BaseViewModel
    {
        public NextCollectionViewModel(IPopupNavigation popupNavigation) : base(popupNavigation)
        {
        }
    }
}
