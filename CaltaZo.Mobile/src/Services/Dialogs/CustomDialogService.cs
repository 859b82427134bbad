/*
 * Passes dialog requests straight through to Prism's IDialogService, keeping the dialog name and
 * parameters unchanged.
 */
using Prism.Services.Dialogs;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Dialogs
{
    public class CustomDialogService : ICustomDialogService
    {
        private readonly IDialogService _dialogService;

        public CustomDialogService(IDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        public void ShowDialog(string dialog, DialogParameters dialogParameters)
        {
            _dialogService.ShowDialog(dialog, dialogParameters);
        }

        public Task<IDialogResult> ShowDialogAsync(string dialog, DialogParameters dialogParameters)
        {
            // The task is returned without awaiting it, so any failure surfaces where the caller
            // awaits it.
            return _dialogService.ShowDialogAsync(dialog, dialogParameters);
        }
    }
}
