// Stand-in for the Xamarin.Forms Android platform (the renderers of CaltaZo.Mobile.Droid and Forms.Init):
// there is no screen here, so this plays the platform's part for the shared app. The app has one main thread, as on
// a phone: it runs posted work one piece at a time, its SynchronizationContext brings the app's awaits back to it,
// work from another thread is posted to it, and work that throws there ends the process.
// Timers run on the thread pool, named sizes are plain numbers; each page in the shown chain is marked
// platform-enabled and gets Appearing/Disappearing as the shown page changes, as a renderer does; alerts and
// action sheets are recorded and answered as a person would: from a queue a caller fills, else accepted.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Host
{
    /// <summary>One alert or action sheet the app showed, and the answer it got.</summary>
    public class ShownDialog
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string[] Buttons { get; set; }
        public object Answer { get; set; }
    }

    public class FormsPlatform : IPlatformServices
    {
        private static readonly object Gate = new object();
        private static bool _initialized;
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Element, object> Watched = new System.Runtime.CompilerServices.ConditionalWeakTable<Element, object>();
        private static List<Page> _shown = new List<Page>();
        private static readonly BlockingCollection<Action> MainThreadWork = new BlockingCollection<Action>();

        // Android's main thread: what is posted to it runs in turn, and what throws there ends the process.
        private static readonly Thread MainThread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
            foreach (var work in MainThreadWork.GetConsumingEnumerable())
            {
                work();
            }
        }) { IsBackground = true, Name = "main" };

        /// <summary>Alerts and action sheets shown, oldest first.</summary>
        public static List<ShownDialog> Dialogs { get; } = new List<ShownDialog>();

        /// <summary>Answers for the next dialogs: a bool for an alert, a button's text for an action sheet.</summary>
        public static Queue<object> Answers { get; } = new Queue<object>();

        /// <summary>Makes Xamarin.Forms usable without a device: platform services, idiom, alerts.</summary>
        public static void Init()
        {
            lock (Gate)
            {
                if (_initialized)
                {
                    return;
                }

                _initialized = true;
            }

            MainThread.Start();

            Device.PlatformServices = new FormsPlatform();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();

            MessagingCenter.Subscribe<Page, AlertArguments>(Gate, "Xamarin.SendAlert", (page, alert) =>
            {
                var answer = Answers.Count > 0 ? (bool)Answers.Dequeue() : true;
                Dialogs.Add(new ShownDialog { Title = alert.Title, Message = alert.Message, Buttons = new[] { alert.Accept, alert.Cancel }, Answer = answer });
                alert.SetResult(alert.Accept != null && answer);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Gate, "Xamarin.ShowActionSheet", (page, sheet) =>
            {
                var answer = Answers.Count > 0 ? (string)Answers.Dequeue() : sheet.Buttons?.FirstOrDefault() ?? sheet.Cancel;
                Dialogs.Add(new ShownDialog { Title = sheet.Title, Buttons = (sheet.Buttons ?? new string[0]).ToArray(), Answer = answer });
                sheet.SetResult(answer);
            });
        }

        /// <summary>Follows the app's pages the way a renderer does.</summary>
        public static void Attach(Application application)
        {
            _shown = new List<Page>();
            application.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) Refresh(); };
            application.ModalPushed += (s, e) => { Watch(e.Modal); Refresh(); };
            application.ModalPopped += (s, e) => Refresh();
            application.DescendantAdded += (s, e) => Watch(e.Element);
            foreach (var page in new[] { application.MainPage }.Concat(application.MainPage?.Navigation.ModalStack ?? new Page[0]).Where(p => p != null))
            {
                Watch(page);
            }

            Refresh();
        }

        /// <summary>The page shown now: the top modal page or the main page, followed down through navigation and tabs.</summary>
        public static Page CurrentPage => ShownChain().LastOrDefault();

        /// <summary>The pages shown now, from the root (the top modal page or the main page) to the innermost.</summary>
        public static List<Page> ShownChain()
        {
            var chain = new List<Page>();
            var app = Application.Current;
            var page = app?.MainPage;
            if (page == null)
            {
                return chain;
            }

            var modal = page.Navigation.ModalStack.LastOrDefault();
            page = modal ?? page;
            while (page != null)
            {
                chain.Add(page);
                page = page is FlyoutPage flyout ? flyout.Detail : (page as IPageContainer<Page>)?.CurrentPage;
            }

            return chain;
        }

        private static void Watch(Element element)
        {
            if (Watched.TryGetValue(element, out _))
            {
                return;
            }

            Watched.Add(element, null);
            switch (element)
            {
                case NavigationPage navigation:
                    navigation.Pushed += (s, e) => Refresh();
                    navigation.Popped += (s, e) => Refresh();
                    navigation.PoppedToRoot += (s, e) => Refresh();
                    break;
                case TabbedPage tabs:
                    tabs.CurrentPageChanged += (s, e) => Refresh();
                    break;
                case CaltaZo.Mobile.Controls.MessageCenterListView messages:
                    // As CaltaZo.Mobile.Droid's MessageCenterListViewRenderer: the list shows the device's message-centre cards.
                    messages.MessageCenterCards = CaltaZo.Mobile.App.AppContainer.Resolve<CaltaZo.Mobile.Services.Braze.IBrazeContentCardService>().SetupNewsFeedCards();
                    break;
            }

            if (element is VisualElement visual)
            {
                visual.IsPlatformEnabled = true;
            }

            foreach (var child in element.LogicalChildren)
            {
                Watch(child);
            }
        }

        /// <summary>Sends Disappearing to pages no longer shown and Appearing to pages newly shown.</summary>
        public static void Refresh()
        {
            if (Device.IsInvokeRequired)
            {
                Device.InvokeOnMainThreadAsync(Refresh).GetAwaiter().GetResult();
                return;
            }

            var chain = ShownChain();
            var old = _shown;
            _shown = chain;
            foreach (var page in old.Where(p => !chain.Contains(p)).Reverse())
            {
                page.SendDisappearing();
            }

            // A page that has appeared already ignores a second SendAppearing.
            foreach (var page in chain)
            {
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
        }

        public bool IsInvokeRequired => Thread.CurrentThread != MainThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            if (IsInvokeRequired)
            {
                MainThreadWork.Add(action);
            }
            else
            {
                action();
            }
        }

        public Ticker CreateTicker() => new ImmediateTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small:
                case NamedSize.Caption: return 12;
                case NamedSize.Medium:
                case NamedSize.Subtitle: return 16;
                case NamedSize.Large: return 20;
                case NamedSize.Header:
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());

        /// <summary>The app's own storage (image cache): a folder under the phone's local application data.</summary>
        public IIsolatedStorageFile GetUserStoreForApplication() =>
            new FolderStorage(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CaltaZo.Mobile", "IsolatedStorage"));

        public void OpenUriAction(Uri uri) => Xamarin.Essentials.Launcher.OpenAsync(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                bool again;
                try
                {
                    again = callback();
                }
                catch
                {
                    again = false;
                }

                if (!again)
                {
                    timer.Dispose();
                }
            }, null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));

        private class FolderStorage : IIsolatedStorageFile
        {
            private readonly string _root;

            public FolderStorage(string root) => _root = root;

            private string Full(string path) => Path.Combine(_root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
                return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
            }
        }

        /// <summary>Animations end at once: there is nothing to draw them on.</summary>
        private class ImmediateTicker : Ticker
        {
            public override bool SystemEnabled => false;

            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }

        private class MainThreadContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback callback, object state) => MainThreadWork.Add(() => callback(state));
        }

        private class PhoneDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 2340);

            public override Size ScaledScreenSize => new Size(392, 850);

            public override double ScalingFactor => 2.75;
        }

        private class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
