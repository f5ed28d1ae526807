// Stand-in for Xamarin.Forms' Android platform: Forms.Init hands Xamarin.Forms its platform
// services, with the main looper as the UI thread.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        internal static AndroidTitleBarVisibility TitleBarVisibility { get; private set; }

        public static void SetTitleBarVisibility(AndroidTitleBarVisibility visibility)
        {
            TitleBarVisibility = visibility;
        }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized) return;
            Device.PlatformServices = new AndroidPlatformServices();
            // The idiom is always Phone here, while Xamarin.Forms picks Phone or Tablet from the
            // screen size.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Xamarin.Forms.Platform.Android.Dialogs.Subscribe();
            Looper.MainLooper.AddIdleHandler(Xamarin.Forms.Platform.Android.PageLifecycle.Update);
            ExpressionSearch.Default = new ExpressionSearcher();
            IsInitialized = true;
        }

        /// <summary>
        /// Finds the objects of a type that an expression reads from its captured variables (the
        /// views a BoundsConstraint.FromExpression depends on).
        /// </summary>
        class ExpressionSearcher : System.Linq.Expressions.ExpressionVisitor, IExpressionSearch
        {
            readonly System.Collections.Generic.List<object> found = new System.Collections.Generic.List<object>();

            public System.Collections.Generic.List<T> FindObjects<T>(System.Linq.Expressions.Expression expression) where T : class
            {
                var result = new System.Collections.Generic.List<T>();
                lock (found)
                {
                    found.Clear();
                    Visit(expression);
                    foreach (var value in found)
                        if (value is T)
                            result.Add((T)value);
                }
                return result;
            }

            protected override System.Linq.Expressions.Expression VisitMember(System.Linq.Expressions.MemberExpression node)
            {
                var constant = node.Expression as System.Linq.Expressions.ConstantExpression;
                var field = node.Member as FieldInfo;
                if (constant != null && field != null)
                    found.Add(field.GetValue(constant.Value));
                return base.VisitMember(node);
            }
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                // An empty dictionary in this stub, while Xamarin.Forms fills it with the
                // platform's text styles.
                return new ResourceDictionary();
            }
        }

        class AndroidPlatformServices : IPlatformServices
        {
            static readonly Handler main = new Handler(Looper.MainLooper);

            public bool IsInvokeRequired
            {
                get { return Looper.MyLooper() != Looper.MainLooper; }
            }

            public OSAppTheme RequestedTheme
            {
                // Always Light here, while Xamarin.Forms reads night mode from the device
                // configuration.
                get { return OSAppTheme.Light; }
            }

            public string RuntimePlatform
            {
                get { return Device.Android; }
            }

            public void BeginInvokeOnMainThread(Action action)
            {
                main.Post(action);
            }

            public Ticker CreateTicker()
            {
                return new LooperTicker();
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                return GetMD5Hash(input);
            }

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    return Convert.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
                }
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name)
            {
                return Color.Default;
            }

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using (var client = new System.Net.Http.HttpClient())
                {
                    var bytes = await client.GetByteArrayAsync(uri, cancellationToken);
                    return new MemoryStream(bytes);
                }
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                return new AppStorage();
            }

            public void OpenUriAction(Uri uri)
            {
                // Only writes the URI to the console, while Xamarin.Forms starts an activity to
                // view it.
                Console.WriteLine("[host] open " + uri);
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(state => main.Post(() =>
                {
                    if (!callback())
                    {
                        timer.Dispose();
                    }
                }), null, interval, interval);
            }

            public void QuitApplication()
            {
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                // A fixed size, at most 100 wide and always 20 high, rather than a measure of the
                // native view as in Xamarin.Forms.
                return new SizeRequest(new Size(Math.Min(widthConstraint, 100), 20));
            }
        }

        /// <summary>
        /// The app's private files (Xamarin.Forms keeps its image cache there): a folder under the
        /// machine's temp folder.
        /// </summary>
        class AppStorage : IIsolatedStorageFile
        {
            static readonly string root = Path.Combine(Path.GetTempPath(), "postop-app-storage");

            static string Full(string path)
            {
                return Path.Combine(root, path);
            }

            public Task CreateDirectoryAsync(string path)
            {
                Directory.CreateDirectory(Full(path));
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path)
            {
                return Task.FromResult(Directory.Exists(Full(path)));
            }

            public Task<bool> GetFileExistsAsync(string path)
            {
                return Task.FromResult(File.Exists(Full(path)));
            }

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path)
            {
                return Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            }

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access)
            {
                return OpenFileAsync(path, mode, access, FileShare.Read);
            }

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
                return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
            }
        }

        class LooperTicker : Ticker
        {
            Timer timer;

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }

            protected override void EnableTimer()
            {
                timer = new Timer(state => Device.BeginInvokeOnMainThread(() => SendSignals()), null, 16, 16);
            }
        }
    }
}
