// Stand-in for Prism (Prism.Navigation, Prism.Navigation.TabbedPages, Prism, Prism.AppModel): the navigation contracts.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism
{
    /// <summary>Registers the platform's types; the application calls it before its own RegisterTypes.</summary>
    public interface IPlatformInitializer
    {
        void RegisterTypes(Ioc.IContainerRegistry containerRegistry);
    }

    /// <summary>Told when its tab becomes (or stops being) the selected tab.</summary>
    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }
}

namespace Prism.AppModel
{
    /// <summary>Told when its page appears and disappears.</summary>
    public interface IPageLifecycleAware
    {
        void OnAppearing();

        void OnDisappearing();
    }

    /// <summary>Told when the application sleeps and resumes while its page is shown.</summary>
    public interface IApplicationLifecycleAware
    {
        void OnResume();

        void OnSleep();
    }
}

namespace Prism.Navigation
{
    public interface INavigationResult
    {
        bool Success { get; }

        Exception Exception { get; }
    }

    internal class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }

        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Navigates from the page it belongs to. Names are the registered page names; a URI may hold
    /// several segments (<c>A/B</c>), go-back segments (<c>../X</c>), query parameters, and starts with
    /// <c>/</c> to replace the whole stack. It never throws: failures come back in the result.
    /// </summary>
    public interface INavigationService
    {
        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);

        Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);

        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null);
    }

    public static class INavigationServiceExtensions
    {
        /// <summary>
        /// The path of pages from the application's root to this service's page, e.g.
        /// <c>/NavigationPage/HomeView/ErrorView?useModalNavigation=true</c>; modal segments carry
        /// <c>?useModalNavigation=true</c>.
        /// </summary>
        public static string GetNavigationUriPath(this INavigationService navigationService) =>
            ((PageNavigationService)navigationService).GetNavigationUriPath();
    }

    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }

    public interface IInitializeAsync
    {
        Task InitializeAsync(INavigationParameters parameters);
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware
    {
    }

    public interface IConfirmNavigation
    {
        bool CanNavigate(INavigationParameters parameters);
    }

    public interface IConfirmNavigationAsync
    {
        Task<bool> CanNavigateAsync(INavigationParameters parameters);
    }

    public interface IDestructible
    {
        void Destroy();
    }
}

namespace Prism.Navigation.TabbedPages
{
    public static class TabbedNavigationExtensions
    {
        /// <summary>Selects the tab (a page of that name, or a NavigationPage whose root has that name) of the TabbedPage shown.</summary>
        public static Task<INavigationResult> SelectTabAsync(this INavigationService navigationService, string name, INavigationParameters parameters = null) =>
            ((PageNavigationService)navigationService).SelectTabAsync(name, parameters);
    }
}
