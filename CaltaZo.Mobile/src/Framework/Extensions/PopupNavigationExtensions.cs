/*
 * Shows and hides a LoadingDialog on the popup navigation stack. ShowLoading pushes a dialog only
 * when the stack is empty, so it never layers over another popup. HideLoading pops only when the
 * topmost popup is exactly a LoadingDialog, which leaves other popups in place. Errors in either
 * method are logged, not thrown.
 */
using CaltaZo.Mobile.Framework.Controls.Dialogs;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Extensions
{
    public static class PopupNavigationExtensions
    {
        /// <summary>
        /// Shows the loader dialog if not already shown
        /// </summary>
        public static async Task ShowLoading(this IPopupNavigation popupNavigation, string loadingMessage = null)
        {
            try
            {
                // If PopupStack is null, the comparison is false and nothing is pushed.
                if (popupNavigation.PopupStack?.Count == 0)
                {
                    await popupNavigation.PushAsync(new LoadingDialog(loadingMessage));
                }
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Error showing loading screen");
            }
        }

        /// <summary>
        /// Hides the loader dialog if not already hidden
        /// </summary>
        public static async Task HideLoading(this IPopupNavigation popupNavigation)
        {
            try
            {
                if (popupNavigation.PopupStack?.Count > 0)
                {
                    var existingView = popupNavigation.PopupStack[popupNavigation.PopupStack.Count - 1];

                    // This is an exact type match, so a subclass of LoadingDialog on top is not
                    // popped.
                    if (existingView.GetType() == typeof(LoadingDialog))
                    {
                        await popupNavigation.PopAsync();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Error hiding the loading screen");
            }
        }
    }
}
