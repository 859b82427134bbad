// Stand-in for Prism (Prism.Mvvm): BindableBase and the view model locator that wires views to their view models.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prism.AppModel;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Stores the value and raises PropertyChanged when it differs; true when it changed.</summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>As SetProperty, running <paramref name="onChanged"/> after the store and before PropertyChanged.</summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            onChanged?.Invoke();
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args) => PropertyChanged?.Invoke(this, args);
    }

    /// <summary>
    /// <c>AutowireViewModel="True"</c> on a page or view sets its BindingContext to its view model
    /// (the registered one, else XView -> XViewModel, XPage -> XPageViewModel), made by the
    /// application's container with an INavigationService bound to that page.
    /// </summary>
    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool?), typeof(ViewModelLocator), null, propertyChanged: OnAutowireViewModelChanged);

        public static bool? GetAutowireViewModel(BindableObject bindable) => (bool?)bindable.GetValue(AutowireViewModelProperty);

        public static void SetAutowireViewModel(BindableObject bindable, bool? value) => bindable.SetValue(AutowireViewModelProperty, value);

        private static readonly ConditionalWeakTable<Element, PageNavigationService> _navigationServices = new ConditionalWeakTable<Element, PageNavigationService>();

        private static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bool?)newValue != true || !(bindable is Element element) || !(ContainerLocator.Current is UnityContainerExtension container))
                return;

            if (!_navigationServices.TryGetValue(element, out var navigationService))
                navigationService = new PageNavigationService(container, element);

            var viewModelType = NavigationRegistry.ViewModelType(element.GetType());
            if (viewModelType != null)
                element.BindingContext = container.Resolve(viewModelType, navigationService);

            if (element is Page page)
                PageLifecycle.Attach(page);
        }

        /// <summary>Wires a page made by navigation, unless its XAML wired it already or turned wiring off.</summary>
        internal static void AutowireForNavigation(Page page, PageNavigationService navigationService)
        {
            if (GetAutowireViewModel(page) == null)
            {
                _navigationServices.AddOrUpdate(page, navigationService);
                SetAutowireViewModel(page, true);
            }
            PageLifecycle.Attach(page);
        }
    }

    /// <summary>Page events passed to the page and its view model: appearing, disappearing, tab selection.</summary>
    internal static class PageLifecycle
    {
        private static readonly ConditionalWeakTable<Page, object> _attached = new ConditionalWeakTable<Page, object>();

        /// <summary>The page and its view model (the objects lifecycle calls go to).</summary>
        internal static IEnumerable<object> Targets(Page page)
        {
            if (page == null)
                yield break;
            yield return page;
            // A page without a view model of its own inherits its parent's; that one is not its.
            var viewModel = page.BindingContext;
            if (viewModel != null && !ReferenceEquals(viewModel, page) && !ReferenceEquals(viewModel, page.Parent?.BindingContext))
                yield return viewModel;
        }

        internal static void Attach(Page page)
        {
            if (_attached.TryGetValue(page, out _))
                return;
            _attached.Add(page, null);

            page.Appearing += (s, e) =>
            {
                foreach (var target in Targets(page))
                    (target as IPageLifecycleAware)?.OnAppearing();
            };
            page.Disappearing += (s, e) =>
            {
                foreach (var target in Targets(page))
                    (target as IPageLifecycleAware)?.OnDisappearing();
            };

            if (page is TabbedPage tabbedPage)
            {
                var selected = tabbedPage.CurrentPage;
                tabbedPage.CurrentPageChanged += (s, e) =>
                {
                    SetActive(selected, false);
                    selected = tabbedPage.CurrentPage;
                    SetActive(selected, true);
                };
            }
        }

        private static void SetActive(Page page, bool active)
        {
            foreach (var target in Targets(page))
            {
                if (target is IActiveAware activeAware)
                    activeAware.IsActive = active;
            }
        }
    }
}
