/*
 * Opens Prism dialogs by name with parameters, either without waiting or by awaiting the dialog's
 * result.
 */
using System.Threading.Tasks;
using Prism.Services.Dialogs;

namespace CaltaZo.Mobile.Services.Dialogs
{
    public interface ICustomDialogService
    {
        void ShowDialog(string dialog, DialogParameters dialogParameters);
        Task<IDialogResult> ShowDialogAsync(string dialog, DialogParameters dialogParameters);
    }
}
