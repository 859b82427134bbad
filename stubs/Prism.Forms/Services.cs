// Stand-in for Prism (Prism.Services, Prism.Services.Dialogs): page dialogs and the dialog service.
using System;
using System.Threading.Tasks;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);

        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);

        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    /// <summary>Alerts and action sheets shown by the page currently shown.</summary>
    public class PageDialogService : IPageDialogService
    {
        private static Page CurrentPage =>
            PageUtilities.GetCurrentPage(Application.Current?.MainPage) ?? throw new InvalidOperationException("No page is shown to display the alert on.");

        public Task DisplayAlertAsync(string title, string message, string cancelButton) =>
            CurrentPage.DisplayAlert(title, message, cancelButton);

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton) =>
            CurrentPage.DisplayAlert(title, message, acceptButton, cancelButton);

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons) =>
            CurrentPage.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);
    }
}

namespace Prism.Services.Dialogs
{
    /// <summary>The view model of a dialog view.</summary>
    public interface IDialogAware
    {
        bool CanCloseDialog();

        void OnDialogClosed();

        void OnDialogOpened(IDialogParameters parameters);

        /// <summary>Raised by the view model to close the dialog, with what it hands back.</summary>
        event Action<IDialogParameters> RequestClose;
    }

    public interface IDialogResult
    {
        Exception Exception { get; }

        IDialogParameters Parameters { get; }
    }

    internal class DialogResult : IDialogResult
    {
        public Exception Exception { get; set; }

        public IDialogParameters Parameters { get; set; } = new DialogParameters();
    }

    public interface IDialogService
    {
        /// <summary>Shows the dialog registered under <paramref name="name"/>; <paramref name="callback"/> gets the result when it closes.</summary>
        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);
    }

    public static class IDialogServiceExtensions
    {
        public static void ShowDialog(this IDialogService dialogService, string name, IDialogParameters parameters) =>
            dialogService.ShowDialog(name, parameters, null);

        public static void ShowDialog(this IDialogService dialogService, string name, Action<IDialogResult> callback) =>
            dialogService.ShowDialog(name, null, callback);

        /// <summary>Shows the dialog and completes with its result when it closes.</summary>
        public static Task<IDialogResult> ShowDialogAsync(this IDialogService dialogService, string name, IDialogParameters parameters = null)
        {
            var completion = new TaskCompletionSource<IDialogResult>();
            dialogService.ShowDialog(name, parameters, result => completion.TrySetResult(result));
            return completion.Task;
        }
    }

    /// <summary>
    /// Shows a registered dialog view, its view model wired, as the content of a modal page;
    /// the view model's RequestClose pops it and calls back with what it handed back.
    /// </summary>
    public class DialogService : IDialogService
    {
        private readonly IContainerExtension _container;

        public DialogService(IContainerExtension container)
        {
            _container = container;
        }

        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback)
        {
            try
            {
                var container = (UnityContainerExtension)_container;
                var viewType = NavigationRegistry.DialogType(name)
                               ?? throw new InvalidOperationException($"No dialog is registered under the name '{name}'.");

                var host = new ContentPage { BackgroundColor = Color.FromRgba(0, 0, 0, 0.5) };
                var navigationService = new PageNavigationService(container, host);
                var view = (View)container.Resolve(viewType, navigationService);
                if (!(view.BindingContext is IDialogAware))
                {
                    var viewModelType = NavigationRegistry.ViewModelType(viewType)
                                        ?? throw new InvalidOperationException($"The dialog '{name}' has no view model.");
                    view.BindingContext = container.Resolve(viewModelType, navigationService);
                }
                var dialog = view.BindingContext as IDialogAware
                             ?? throw new InvalidOperationException($"The view model of the dialog '{name}' is not an IDialogAware.");
                host.Content = view;

                Action<IDialogParameters> close = null;
                close = async result =>
                {
                    try
                    {
                        if (!dialog.CanCloseDialog())
                            return;

                        dialog.RequestClose -= close;
                        var navigation = Application.Current.MainPage.Navigation;
                        if (navigation.ModalStack.Count > 0 && navigation.ModalStack[navigation.ModalStack.Count - 1] == host)
                            await navigation.PopModalAsync(false);
                        dialog.OnDialogClosed();
                        callback?.Invoke(new DialogResult { Parameters = result ?? new DialogParameters() });
                    }
                    catch (Exception ex)
                    {
                        callback?.Invoke(new DialogResult { Exception = ex });
                    }
                };
                dialog.RequestClose += close;

                dialog.OnDialogOpened(parameters ?? new DialogParameters());
                Application.Current.MainPage.Navigation.PushModalAsync(host, false);
            }
            catch (Exception ex)
            {
                callback?.Invoke(new DialogResult { Exception = ex });
            }
        }
    }
}
