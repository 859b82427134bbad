// Stand-in for Prism (Prism.Unity.PrismApplication): the application that builds the container and navigates.
using System.Linq;
using Prism.AppModel;
using Prism.Common;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Unity;
using Xamarin.Forms;

namespace Prism.Unity
{
    /// <summary>
    /// On construction: makes the container over a new Unity container, registers Prism's own
    /// services, runs the platform initializer's RegisterTypes, then the application's
    /// RegisterTypes, then OnInitialized (where the application navigates to its first page).
    /// </summary>
    public abstract class PrismApplication : Application
    {
        private readonly IPlatformInitializer _platformInitializer;
        private readonly UnityContainerExtension _container;

        protected PrismApplication(IPlatformInitializer platformInitializer = null)
        {
            _platformInitializer = platformInitializer;

            _container = new UnityContainerExtension(new UnityContainer());
            ContainerLocator.Current = _container;
            RegisterRequiredTypes(_container);
            _platformInitializer?.RegisterTypes(_container);
            RegisterTypes(_container);

            NavigationService = new PageNavigationService(_container, null);
            OnInitialized();
        }

        /// <summary>The application's container.</summary>
        public IContainerProvider Container => _container;

        /// <summary>Navigates from the page shown (or, with none yet, sets the main page).</summary>
        protected INavigationService NavigationService { get; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();

        private void RegisterRequiredTypes(UnityContainerExtension container)
        {
            container.RegisterInstance(typeof(IContainerExtension), container);
            container.RegisterInstance(typeof(IContainerProvider), container);
            container.RegisterInstance(typeof(IContainerRegistry), container);
            container.Register(typeof(INavigationService), c => new PageNavigationService(container, null));
            container.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
            container.RegisterSingleton(typeof(IPageDialogService), typeof(PageDialogService));
            container.RegisterSingleton(typeof(IDialogService), typeof(DialogService));
        }

        protected override void OnSleep()
        {
            base.OnSleep();
            foreach (var target in PageLifecycle.Targets(PageUtilities.GetCurrentPage(MainPage)).ToList())
                (target as IApplicationLifecycleAware)?.OnSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            foreach (var target in PageLifecycle.Targets(PageUtilities.GetCurrentPage(MainPage)).ToList())
                (target as IApplicationLifecycleAware)?.OnResume();
        }
    }
}

namespace Prism.Common
{
    public static class PageUtilities
    {
        /// <summary>
        /// The page shown: the top modal page, else <paramref name="mainPage"/>, followed down
        /// through NavigationPages (their current page) and TabbedPages (their selected tab).
        /// </summary>
        public static Page GetCurrentPage(Page mainPage)
        {
            if (mainPage == null)
                return null;

            var modals = mainPage.Navigation.ModalStack;
            var page = modals.Count > 0 ? modals[modals.Count - 1] : mainPage;
            while (true)
            {
                if (page is NavigationPage navigationPage && navigationPage.CurrentPage != null)
                    page = navigationPage.CurrentPage;
                else if (page is TabbedPage tabbedPage && tabbedPage.CurrentPage != null)
                    page = tabbedPage.CurrentPage;
                else
                    return page;
            }
        }
    }
}
