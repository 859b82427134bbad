// Stand-in for Prism (Prism.Ioc, Prism.Unity): the container abstraction over the real Unity container.
using System;
using System.Collections.Generic;
using Prism.Navigation;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);
        IContainerRegistry RegisterInstance(Type type, object instance, string name);
        IContainerRegistry RegisterSingleton(Type from, Type to);
        IContainerRegistry RegisterSingleton(Type from, Type to, string name);
        IContainerRegistry RegisterSingleton(Type type, Func<IContainerProvider, object> factoryMethod);
        IContainerRegistry Register(Type from, Type to);
        IContainerRegistry Register(Type from, Type to, string name);
        IContainerRegistry Register(Type type, Func<IContainerProvider, object> factoryMethod);
        bool IsRegistered(Type type);
        bool IsRegistered(Type type, string name);
    }

    public interface IContainerProvider
    {
        object Resolve(Type type);
        object Resolve(Type type, string name);

        /// <summary>Generic resolve; an interface member so that callers need no <c>using Prism.Ioc</c>.</summary>
        T Resolve<T>() => (T)Resolve(typeof(T));
    }

    public interface IContainerExtension : IContainerRegistry, IContainerProvider
    {
    }

    public interface IContainerExtension<out TContainer> : IContainerExtension
    {
        TContainer Instance { get; }
    }

    /// <summary>Registration helpers, including pages for navigation and views for dialogs.</summary>
    public static class ContainerRegistryExtensions
    {
        public static IContainerRegistry RegisterInstance<TInterface>(this IContainerRegistry registry, TInterface instance) =>
            registry.RegisterInstance(typeof(TInterface), instance);

        public static IContainerRegistry RegisterInstance<TInterface>(this IContainerRegistry registry, TInterface instance, string name) =>
            registry.RegisterInstance(typeof(TInterface), instance, name);

        public static IContainerRegistry RegisterSingleton<T>(this IContainerRegistry registry) =>
            registry.RegisterSingleton(typeof(T), typeof(T));

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry, string name) where TTo : TFrom =>
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo), name);

        public static IContainerRegistry RegisterSingleton<T>(this IContainerRegistry registry, Func<IContainerProvider, T> factoryMethod) =>
            registry.RegisterSingleton(typeof(T), c => factoryMethod(c));

        public static IContainerRegistry Register<T>(this IContainerRegistry registry) =>
            registry.Register(typeof(T), typeof(T));

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.Register(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry registry, string name) where TTo : TFrom =>
            registry.Register(typeof(TFrom), typeof(TTo), name);

        public static IContainerRegistry Register<T>(this IContainerRegistry registry, Func<IContainerProvider, T> factoryMethod) =>
            registry.Register(typeof(T), c => factoryMethod(c));

        public static bool IsRegistered<T>(this IContainerRegistry registry) => registry.IsRegistered(typeof(T));

        /// <summary>Registers the page under its class name (or <paramref name="name"/>); its view model is found by convention.</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry registry, string name = null) where TView : Page =>
            NavigationRegistry.RegisterPage(registry, typeof(TView), null, name);

        /// <summary>Registers the page under its class name (or <paramref name="name"/>) with the given view model.</summary>
        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry registry, string name = null) where TView : Page where TViewModel : class =>
            NavigationRegistry.RegisterPage(registry, typeof(TView), typeof(TViewModel), name);

        /// <summary>Registers a dialog view under its class name (or <paramref name="name"/>); its view model is found by convention.</summary>
        public static void RegisterDialog<TView>(this IContainerRegistry registry, string name = null) where TView : View =>
            NavigationRegistry.RegisterDialog(typeof(TView), null, name);

        /// <summary>Registers a dialog view under its class name (or <paramref name="name"/>) with the given view model.</summary>
        public static void RegisterDialog<TView, TViewModel>(this IContainerRegistry registry, string name = null) where TView : View where TViewModel : Services.Dialogs.IDialogAware =>
            NavigationRegistry.RegisterDialog(typeof(TView), typeof(TViewModel), name);
    }

    /// <summary>The container of the running application.</summary>
    public static class ContainerLocator
    {
        public static IContainerProvider Container => Current;

        internal static IContainerExtension Current { get; set; }
    }

    /// <summary>
    /// Names of pages and dialogs, and the view model registered for a view type.
    /// </summary>
    internal static class NavigationRegistry
    {
        private static readonly object _gate = new object();
        private static readonly Dictionary<string, Type> _pages = new Dictionary<string, Type>();
        private static readonly Dictionary<string, Type> _dialogs = new Dictionary<string, Type>();
        private static readonly Dictionary<Type, Type> _viewModels = new Dictionary<Type, Type>();

        internal static void RegisterPage(IContainerRegistry registry, Type view, Type viewModel, string name)
        {
            lock (_gate)
            {
                _pages[string.IsNullOrEmpty(name) ? view.Name : name] = view;
                if (viewModel != null)
                    _viewModels[view] = viewModel;
            }

            // Unity would pick NavigationPage(Page root) and build an empty Page for it; a
            // NavigationPage is created empty and gets its root from the next URI segment.
            if (typeof(NavigationPage).IsAssignableFrom(view) && view.GetConstructor(Type.EmptyTypes) != null
                && registry is UnityContainerExtension unity)
                unity.Instance.RegisterType(view, new InjectionConstructor());
        }

        internal static void RegisterDialog(Type view, Type viewModel, string name)
        {
            lock (_gate)
            {
                _dialogs[string.IsNullOrEmpty(name) ? view.Name : name] = view;
                if (viewModel != null)
                    _viewModels[view] = viewModel;
            }
        }

        internal static Type PageType(string name)
        {
            lock (_gate)
                return _pages.TryGetValue(name, out var type) ? type : null;
        }

        internal static Type DialogType(string name)
        {
            lock (_gate)
                return _dialogs.TryGetValue(name, out var type) ? type : null;
        }

        /// <summary>
        /// The registered view model, else by convention in the view's namespace and assembly:
        /// XView -> XViewModel, XPage -> XPageViewModel (and .Views. -> .ViewModels.).
        /// </summary>
        internal static Type ViewModelType(Type view)
        {
            lock (_gate)
            {
                if (_viewModels.TryGetValue(view, out var registered))
                    return registered;
            }

            var name = view.FullName.Replace(".Views.", ".ViewModels.");
            var suffix = name.EndsWith("View", StringComparison.Ordinal) ? "Model" : "ViewModel";
            return view.Assembly.GetType(name + suffix, false);
        }
    }

    /// <summary>The container the application builds over a real Unity container.</summary>
    internal class UnityContainerExtension : IContainerExtension<IUnityContainer>
    {
        public UnityContainerExtension(IUnityContainer container)
        {
            Instance = container;
        }

        public IUnityContainer Instance { get; }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            Instance.RegisterInstance(type, instance);
            return this;
        }

        public IContainerRegistry RegisterInstance(Type type, object instance, string name)
        {
            Instance.RegisterInstance(type, name, instance);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Instance.RegisterSingleton(from, to);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to, string name)
        {
            Instance.RegisterSingleton(from, to, name);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type type, Func<IContainerProvider, object> factoryMethod)
        {
            Instance.RegisterFactory(type, c => factoryMethod(this), new ContainerControlledLifetimeManager());
            return this;
        }

        public IContainerRegistry Register(Type from, Type to)
        {
            Instance.RegisterType(from, to);
            return this;
        }

        public IContainerRegistry Register(Type from, Type to, string name)
        {
            Instance.RegisterType(from, to, name);
            return this;
        }

        public IContainerRegistry Register(Type type, Func<IContainerProvider, object> factoryMethod)
        {
            Instance.RegisterFactory(type, c => factoryMethod(this));
            return this;
        }

        public bool IsRegistered(Type type) => Instance.IsRegistered(type);

        public bool IsRegistered(Type type, string name) => Instance.IsRegistered(type, name);

        public object Resolve(Type type) => Instance.Resolve(type);

        public object Resolve(Type type, string name) => Instance.Resolve(type, name);

        /// <summary>Resolves with the page's own navigation service for every INavigationService in the graph.</summary>
        internal object Resolve(Type type, INavigationService navigationService) =>
            Instance.Resolve(type, new DependencyOverride(typeof(INavigationService), navigationService));
    }
}

namespace Prism.Unity
{
    using Prism.Ioc;

    public static class PrismIocExtensions
    {
        /// <summary>The Unity container under Prism's container.</summary>
        public static IUnityContainer GetContainer(this IContainerProvider containerProvider) =>
            ((IContainerExtension<IUnityContainer>)containerProvider).Instance;
    }
}
