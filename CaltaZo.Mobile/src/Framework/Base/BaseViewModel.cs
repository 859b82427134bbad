/*
 * Base view model that adds loading-indicator helpers over an injected IPopupNavigation and a
 * dispose pattern on top of ValidationBase.
 */
using CaltaZo.Mobile.Framework.Extensions;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Base
{
    public class BaseViewModel : ValidationBase, IDestructible
    {
        private readonly IPopupNavigation _popupNavigation;

        public BaseViewModel(IPopupNavigation popupNavigation)
        {
            _popupNavigation = popupNavigation;
        }

        /// <summary>
        /// Forwards the optional message to the ShowLoading extension on the injected popup
        /// navigation and completes when that call completes.
        /// </summary>
        protected async Task ShowLoading(string loadingMessage = null)
        {
            await _popupNavigation.ShowLoading(loadingMessage);
        }

        protected async Task HideLoading()
        {
            await _popupNavigation.HideLoading();
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Calls Dispose(false), so overrides can tell finalizer cleanup apart from an explicit
        /// Dispose() call.
        /// </summary>
        ~BaseViewModel()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is suppressed, so Dispose(false) does not run
            // a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Override point for subclasses: disposing is true when called from Dispose() and false
        /// when called from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
