// Stand-in for Prism (Prism.Navigation): the navigation service bound to a page, over Xamarin.Forms' own stacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prism.AppModel;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    /// <summary>
    /// The navigation service of one page (or view: its page is found through its parents).
    /// Without an owner it works from the page currently shown.
    /// </summary>
    internal class PageNavigationService : INavigationService
    {
        internal const string UseModalNavigationKey = "useModalNavigation";
        internal const string CreateTabKey = "createTab";
        private const string ModalMarker = "?" + UseModalNavigationKey + "=true";

        /// <summary>Where a page being built by a navigation will stand, until it is shown.</summary>
        private static readonly ConditionalWeakTable<Page, string> _pendingPaths = new ConditionalWeakTable<Page, string>();

        private readonly UnityContainerExtension _container;

        public PageNavigationService(UnityContainerExtension container, Element owner)
        {
            _container = container;
            Owner = owner;
        }

        public Element Owner { get; set; }

        private static Application App => Application.Current;

        /// <summary>The page this service navigates from.</summary>
        private Page BoundPage
        {
            get
            {
                for (var element = Owner; element != null; element = element.Parent)
                {
                    if (element is Page page)
                        return page;
                }
                return PageUtilities.GetCurrentPage(App?.MainPage);
            }
        }

        public async Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                    throw new ArgumentException("A navigation needs a page name or URI.", nameof(name));

                var segments = name.Trim().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                                   .Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
                if (segments.Count == 0)
                    throw new ArgumentException($"'{name}' names no page.", nameof(name));

                if (name.Trim().StartsWith("/", StringComparison.Ordinal) || App?.MainPage == null)
                    await NavigateAbsoluteAsync(segments, parameters, useModalNavigation);
                else
                    await NavigateRelativeAsync(segments, parameters, useModalNavigation);

                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
        }

        public async Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            try
            {
                await GoBackCoreAsync(BoundPage, ToNavigationParameters(parameters), useModalNavigation, new List<Page>());
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
        }

        public async Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null)
        {
            try
            {
                var from = BoundPage;
                var host = HostOf(from) ?? throw new InvalidOperationException("The page is not in a NavigationPage, so it has no root to go back to.");
                var navigationParameters = ToNavigationParameters(parameters);
                var stack = host.Navigation.NavigationStack.ToList();
                if (stack.Count > 1)
                {
                    var leaving = PageUtilities.GetCurrentPage(host);
                    navigationParameters.Mode = NavigationMode.Back;
                    await ConfirmAsync(leaving, navigationParameters);

                    await host.PopToRootAsync(false);

                    NotifyNavigatedFrom(leaving, navigationParameters);
                    NotifyNavigatedTo(stack[0], navigationParameters);
                    foreach (var removed in stack.Skip(1))
                        Destroy(removed);
                }
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
        }

        public async Task<INavigationResult> SelectTabAsync(string name, INavigationParameters parameters)
        {
            try
            {
                var tabName = name?.Trim();
                var tabbedPage = FindTabbedPage() ?? throw new InvalidOperationException("No TabbedPage is shown.");
                var tab = tabbedPage.Children.FirstOrDefault(c => c.GetType().Name == tabName
                                                              || (c is NavigationPage np && np.RootPage?.GetType().Name == tabName))
                          ?? throw new InvalidOperationException($"The TabbedPage has no tab '{name}'.");

                var navigationParameters = ToNavigationParameters(parameters);
                navigationParameters.Mode = NavigationMode.New;
                var previous = tabbedPage.CurrentPage;
                if (previous != tab)
                {
                    await ConfirmAsync(previous, navigationParameters);
                    tabbedPage.CurrentPage = tab;
                    foreach (var target in PageLifecycle.Targets(previous))
                        (target as INavigatedAware)?.OnNavigatedFrom(navigationParameters);
                }
                foreach (var target in PageLifecycle.Targets(tab))
                    (target as INavigatedAware)?.OnNavigatedTo(navigationParameters);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
        }

        public string GetNavigationUriPath()
        {
            var page = BoundPage;
            if (page == null)
                return string.Empty;

            var shown = ShownSegments();
            var top = DisplayedPageOf(page);
            var index = shown.FindIndex(s => s.Page == top);
            if (index >= 0)
                return "/" + string.Join("/", shown.Take(index + 1).Select(s => s.Segment));

            return _pendingPaths.TryGetValue(page, out var pending) ? pending : "/" + page.GetType().Name;
        }

        // ----- navigating forward -----

        private class Step
        {
            public Segment Segment;
            public Page Page;
            public NavigationParameters Parameters;
            public bool Modal;                // shown on the modal stack
            public NavigationPage Into;      // else pushed into this NavigationPage
        }

        private class Segment
        {
            public string Name;
            public NavigationParameters Query;

            public static Segment Parse(string text)
            {
                var index = text.IndexOf('?');
                return new Segment
                {
                    Name = index < 0 ? text : text.Substring(0, index),
                    Query = new NavigationParameters(index < 0 ? null : text.Substring(index)),
                };
            }

            public bool Modal => Query.TryGetValue(UseModalNavigationKey, out bool modal) && modal;
        }

        private async Task NavigateAbsoluteAsync(List<string> texts, INavigationParameters parameters, bool? useModalNavigation)
        {
            var segments = texts.Select(Segment.Parse).ToList();
            if (segments.Any(s => s.Name == ".."))
                throw new ArgumentException("An absolute URI cannot go back.");

            var oldMain = App.MainPage;
            var leaving = PageUtilities.GetCurrentPage(oldMain);
            var oldModals = oldMain?.Navigation.ModalStack.ToList() ?? new List<Page>();

            if (leaving != null)
                await ConfirmAsync(leaving, WithMode(parameters, NavigationMode.New));

            var steps = await BuildStepsAsync(segments, parameters, useModalNavigation, null, "", absolute: true);

            // The first segment becomes the application's main page; the rest go into it or on the modal stack.
            for (var i = oldModals.Count - 1; i >= 0; i--)
                await App.MainPage.Navigation.PopModalAsync(false);
            App.MainPage = steps[0].Page;
            foreach (var step in steps.Skip(1))
            {
                if (step.Modal)
                    await App.MainPage.Navigation.PushModalAsync(step.Page, false);
            }

            if (leaving != null)
                NotifyNavigatedFrom(leaving, WithMode(parameters, NavigationMode.New));
            foreach (var step in steps)
                NotifyNavigatedTo(step.Page, step.Parameters, descend: false);

            if (oldMain != null)
                Destroy(oldMain);
            foreach (var modal in oldModals)
                Destroy(modal);
        }

        private async Task NavigateRelativeAsync(List<string> texts, INavigationParameters parameters, bool? useModalNavigation)
        {
            var from = BoundPage ?? throw new InvalidOperationException("No page is shown to navigate from.");
            var back = texts.TakeWhile(t => t == "..").Count();
            var segments = texts.Skip(back).Select(Segment.Parse).ToList();
            if (segments.Any(s => s.Name == ".."))
                throw new ArgumentException("Go-back segments must come first in a URI.");

            if (segments.Count == 0)
            {
                // "../../": drop the pages below this one, then go back past it.
                var removed = new List<Page>();
                var host = HostOf(from);
                if (host != null && back > 1)
                {
                    var stack = host.Navigation.NavigationStack.ToList();
                    var index = stack.IndexOf(DisplayedPageOf(from));
                    for (var i = index - 1; i >= 1 && i >= index - (back - 1); i--)
                    {
                        host.Navigation.RemovePage(stack[i]);
                        removed.Add(stack[i]);
                    }
                }
                await GoBackCoreAsync(from, ToNavigationParameters(parameters), useModalNavigation, removed);
                return;
            }

            var leaving = from;
            await ConfirmAsync(leaving, WithMode(parameters, NavigationMode.New));

            var fromHost = HostOf(from);
            var fromTop = DisplayedPageOf(from);
            var toRemove = new List<Page>();
            var popModals = 0;
            if (back > 0)
            {
                if (fromHost != null && fromHost.Navigation.NavigationStack.ToList().IndexOf(fromTop) > 0)
                {
                    var stack = fromHost.Navigation.NavigationStack.ToList();
                    var index = stack.IndexOf(fromTop);
                    for (var i = index; i >= 1 && i > index - back; i--)
                        toRemove.Add(stack[i]);
                }
                else if (App.MainPage.Navigation.ModalStack.Contains(TopLevelOf(from)))
                {
                    popModals = 1;
                }
            }

            var basePath = GetNavigationUriPath();
            var baseSegments = basePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            baseSegments = baseSegments.Take(Math.Max(0, baseSegments.Count - toRemove.Count - popModals)).ToList();
            var prefix = baseSegments.Count == 0 ? "" : "/" + string.Join("/", baseSegments);

            var pushHost = popModals > 0 ? null : fromHost;
            var steps = await BuildStepsAsync(segments, parameters, useModalNavigation, pushHost, prefix, absolute: false);

            var removedModals = new List<Page>();
            for (var i = 0; i < popModals; i++)
                removedModals.Add(await App.MainPage.Navigation.PopModalAsync(false));

            foreach (var step in steps)
            {
                if (step.Modal)
                    await App.MainPage.Navigation.PushModalAsync(step.Page, false);
                else if (step.Into == pushHost && pushHost != null)
                    await pushHost.PushAsync(step.Page, false);
            }

            foreach (var page in toRemove)
            {
                if (fromHost.Navigation.NavigationStack.Contains(page) && fromHost.Navigation.NavigationStack.Count > 1)
                {
                    if (fromHost.CurrentPage == page)
                        await fromHost.PopAsync(false);
                    else
                        fromHost.Navigation.RemovePage(page);
                }
            }

            NotifyNavigatedFrom(leaving, WithMode(parameters, NavigationMode.New));
            foreach (var step in steps)
                NotifyNavigatedTo(step.Page, step.Parameters, descend: false);

            foreach (var page in toRemove.Concat(removedModals))
                Destroy(page);
        }

        /// <summary>
        /// Creates the segments' pages through the container, in order, each initialized before the
        /// next, and places each: into the NavigationPage just created, pushed on <paramref name="host"/>,
        /// or on the modal stack.
        /// </summary>
        private async Task<List<Step>> BuildStepsAsync(List<Segment> segments, INavigationParameters parameters, bool? useModalNavigation,
                                                       NavigationPage host, string prefix, bool absolute)
        {
            var steps = new List<Step>();
            var path = prefix;
            var shownHost = host;
            for (var i = 0; i < segments.Count; i++)
            {
                var segment = segments[i];
                var step = new Step { Segment = segment, Parameters = SegmentParameters(segment, parameters) };
                var previous = i > 0 ? steps[i - 1].Page : null;

                if (absolute && i == 0)
                {
                    // the new main page
                }
                else if (previous is NavigationPage created && created.Navigation.NavigationStack.Count == 0)
                {
                    step.Into = created;
                }
                else if ((i == 0 && useModalNavigation == true) || segment.Modal || host == null)
                {
                    step.Modal = true;
                }
                else
                {
                    step.Into = host;
                }

                step.Page = CreatePage(segment, step.Parameters);
                path += "/" + segment.Name + (step.Modal ? ModalMarker : "");
                RecordPendingPath(step.Page, path);
                if (step.Page is TabbedPage tabs)
                {
                    foreach (var tab in tabs.Children)
                        RecordPendingPath(tab, path);
                }

                step.Parameters.Mode = NavigationMode.New;
                await InitializeAsync(step.Page, step.Parameters);

                // Pages going into a NavigationPage that is not shown yet are put there now.
                if (step.Into != null && step.Into != shownHost)
                    await step.Into.PushAsync(step.Page, false);

                if (step.Page is NavigationPage navigationPage)
                    host = navigationPage;
                else if (step.Modal)
                    host = null;

                steps.Add(step);
            }
            return steps;
        }

        private static void RecordPendingPath(Page page, string path)
        {
            _pendingPaths.Remove(page);
            _pendingPaths.Add(page, path);
        }

        private Page CreatePage(Segment segment, NavigationParameters parameters)
        {
            var page = CreatePage(segment.Name);
            if (page is TabbedPage tabbedPage)
            {
                foreach (var tabName in segment.Query.GetValues<string>(CreateTabKey))
                    tabbedPage.Children.Add(CreatePage(tabName));
            }
            return page;
        }

        /// <summary>A page made by the container under its registered name, its view model wired.</summary>
        internal Page CreatePage(string name)
        {
            var type = NavigationRegistry.PageType(name)
                       ?? throw new InvalidOperationException($"No page is registered for navigation under the name '{name}'.");
            var navigationService = new PageNavigationService(_container, null);
            var page = (Page)_container.Resolve(type, navigationService);
            navigationService.Owner = page;
            ViewModelLocator.AutowireForNavigation(page, navigationService);
            return page;
        }

        private static NavigationParameters SegmentParameters(Segment segment, INavigationParameters parameters)
        {
            if (!segment.Query.Any() && parameters is NavigationParameters same)
                return same;

            var combined = new NavigationParameters();
            foreach (var pair in segment.Query)
                combined.Add(pair.Key, pair.Value);
            if (parameters != null)
            {
                foreach (var pair in parameters)
                    combined.Add(pair.Key, pair.Value);
            }
            return combined;
        }

        private static NavigationParameters ToNavigationParameters(INavigationParameters parameters)
        {
            if (parameters is NavigationParameters navigationParameters)
                return navigationParameters;

            var copy = new NavigationParameters();
            if (parameters != null)
            {
                foreach (var pair in parameters)
                    copy.Add(pair.Key, pair.Value);
            }
            return copy;
        }

        private static NavigationParameters WithMode(INavigationParameters parameters, NavigationMode mode)
        {
            var navigationParameters = ToNavigationParameters(parameters);
            navigationParameters.Mode = mode;
            return navigationParameters;
        }

        // ----- going back -----

        private async Task GoBackCoreAsync(Page from, NavigationParameters parameters, bool? useModalNavigation, List<Page> removed)
        {
            if (from == null)
                throw new InvalidOperationException("No page is shown to go back from.");

            parameters.Mode = NavigationMode.Back;
            var host = HostOf(from);
            var fromTop = DisplayedPageOf(from);

            if (useModalNavigation != true && host != null && host.Navigation.NavigationStack.ToList().IndexOf(fromTop) > 0)
            {
                await ConfirmAsync(from, parameters);
                if (host.CurrentPage == fromTop)
                    await host.PopAsync(false);
                else
                    host.Navigation.RemovePage(fromTop);
                removed.Add(fromTop);
            }
            else
            {
                var top = TopLevelOf(from);
                var modals = App.MainPage.Navigation.ModalStack;
                // A modal go-back pops the top modal page, whichever page's service asks (Navigation.PopModalAsync).
                if (useModalNavigation == true && !modals.Contains(top) && modals.Count > 0)
                    from = top = modals[modals.Count - 1];
                if (!modals.Contains(top))
                    throw new InvalidOperationException("There is no page to go back to.");

                await ConfirmAsync(from, parameters);
                while (App.MainPage.Navigation.ModalStack.Contains(top))
                    removed.Add(await App.MainPage.Navigation.PopModalAsync(false));
            }

            NotifyNavigatedFrom(from, parameters);
            NotifyNavigatedTo(ShownTop(), parameters);
            foreach (var page in removed)
                Destroy(page);
        }

        // ----- the pages shown -----

        /// <summary>The NavigationPage whose stack holds the page (through TabbedPages), if any.</summary>
        internal static NavigationPage HostOf(Page page)
        {
            for (var element = page?.Parent; element is Page parent; element = parent.Parent)
            {
                if (parent is NavigationPage navigationPage)
                    return navigationPage;
            }
            return null;
        }

        /// <summary>The page itself, or the ancestor that stands in a NavigationPage's stack or at the top level.</summary>
        private static Page DisplayedPageOf(Page page)
        {
            var current = page;
            while (current?.Parent is Page parent && !(parent is NavigationPage))
                current = parent;
            return current;
        }

        /// <summary>The outermost page holding the page: the main page or a modal page.</summary>
        private static Page TopLevelOf(Page page)
        {
            var current = page;
            while (current?.Parent is Page parent)
                current = parent;
            return current;
        }

        /// <summary>The page on top: the last modal page, else the main page (still a container).</summary>
        private static Page ShownTop()
        {
            var modals = App.MainPage.Navigation.ModalStack;
            var top = modals.Count > 0 ? modals[modals.Count - 1] : App.MainPage;
            while (top is NavigationPage navigationPage && navigationPage.CurrentPage != null)
                top = navigationPage.CurrentPage;
            return top;
        }

        private class ShownSegment
        {
            public Page Page;
            public string Segment;
        }

        /// <summary>Every page in the stacks shown, from the main page up, as URI segments.</summary>
        private static List<ShownSegment> ShownSegments()
        {
            var segments = new List<ShownSegment>();
            if (App?.MainPage == null)
                return segments;

            void Add(Page page, bool modal)
            {
                segments.Add(new ShownSegment { Page = page, Segment = page.GetType().Name + (modal ? ModalMarker : "") });
                if (page is NavigationPage navigationPage)
                {
                    foreach (var child in navigationPage.Navigation.NavigationStack)
                        segments.Add(new ShownSegment { Page = child, Segment = child.GetType().Name });
                }
            }

            Add(App.MainPage, false);
            foreach (var modal in App.MainPage.Navigation.ModalStack)
                Add(modal, true);
            return segments;
        }

        private TabbedPage FindTabbedPage()
        {
            for (Element element = BoundPage; element != null; element = element.Parent)
            {
                if (element is TabbedPage tabbedPage)
                    return tabbedPage;
            }

            return ShownSegments().Select(s => s.Page).OfType<TabbedPage>().LastOrDefault();
        }

        // ----- lifecycle -----

        private static async Task ConfirmAsync(Page page, NavigationParameters parameters)
        {
            foreach (var target in PageLifecycle.Targets(page))
            {
                var allowed = true;
                if (target is IConfirmNavigation confirm)
                    allowed = confirm.CanNavigate(parameters);
                if (allowed && target is IConfirmNavigationAsync confirmAsync)
                    allowed = await confirmAsync.CanNavigateAsync(parameters);
                if (!allowed)
                    throw new OperationCanceledException("The page declined to be navigated away from.");
            }
        }

        /// <summary>IInitialize then IInitializeAsync on the page and its view model, then on a TabbedPage's tabs.</summary>
        private static async Task InitializeAsync(Page page, NavigationParameters parameters)
        {
            foreach (var target in PageLifecycle.Targets(page))
            {
                if (target is IInitialize initialize)
                    initialize.Initialize(parameters);
            }
            foreach (var target in PageLifecycle.Targets(page))
            {
                if (target is IInitializeAsync initializeAsync)
                    await initializeAsync.InitializeAsync(parameters);
            }

            if (page is TabbedPage tabbedPage)
            {
                foreach (var tab in tabbedPage.Children.ToList())
                    await InitializeAsync(tab, parameters);
            }
        }

        private static void NotifyNavigatedFrom(Page page, NavigationParameters parameters)
        {
            foreach (var target in PageLifecycle.Targets(page))
                (target as INavigatedAware)?.OnNavigatedFrom(parameters);

            if (page?.Parent is TabbedPage tabbedPage)
                NotifyNavigatedFrom(tabbedPage, parameters);
        }

        /// <summary>OnNavigatedTo on the page and its view model; a TabbedPage passes it to its selected tab.</summary>
        private static void NotifyNavigatedTo(Page page, NavigationParameters parameters, bool descend = true)
        {
            if (page == null)
                return;

            if (descend && page.Parent is TabbedPage parentTabs && parentTabs.CurrentPage == page)
            {
                NotifyNavigatedTo(parentTabs, parameters);
                return;
            }

            foreach (var target in PageLifecycle.Targets(page))
                (target as INavigatedAware)?.OnNavigatedTo(parameters);

            if (page is TabbedPage tabbedPage && tabbedPage.CurrentPage != null)
                NotifyNavigatedTo(tabbedPage.CurrentPage, parameters, descend: false);
        }

        /// <summary>IDestructible on a page left for good, its view model, and the pages it holds.</summary>
        private static void Destroy(Page page)
        {
            if (page == null)
                return;

            if (page is NavigationPage navigationPage)
            {
                foreach (var child in navigationPage.Navigation.NavigationStack.Reverse().ToList())
                    Destroy(child);
            }
            else if (page is TabbedPage tabbedPage)
            {
                foreach (var child in tabbedPage.Children.ToList())
                    Destroy(child);
            }

            foreach (var target in PageLifecycle.Targets(page))
                (target as IDestructible)?.Destroy();
        }
    }
}
