// Stand-in for MAUI's Android platform layer (MauiApplication, MauiAppCompatActivity,
// Platform.CurrentActivity) and for the platform services that plain net10.0 MAUI leaves
// unimplemented: the main looper, Browser, Launcher and FileSystem.
using System.Collections.Concurrent;
using System.Reflection;
using Android.Runtime;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : Android.App.Application, IPlatformApplication
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership) { }

        protected abstract MauiApp CreateMauiApp();

        public IServiceProvider Services { get; private set; }

        public IApplication Application { get; private set; }

        public override void OnCreate()
        {
            PlatformServices.Install();
            PlatformServices.Looper.Run(() =>
            {
                var app = CreateMauiApp();
                Services = app.Services;
                IPlatformApplication.Current = this;
                Application = Services.GetRequiredService<IApplication>();
            });
        }
    }

    public class MauiAppCompatActivity : Android.App.Activity
    {
        public static MauiAppCompatActivity Current { get; private set; }

        public IWindow Window { get; private set; }

        /// <summary>
        /// Android's Activity.OnCreate is protected, takes a Bundle and is called by the system;
        /// this one is public and takes no arguments.
        /// </summary>
        public virtual void OnCreate()
        {
            PlatformServices.Looper.Run(() =>
            {
                var current = IPlatformApplication.Current;
                var context = new MauiContext(current.Services);
                Window = current.Application.CreateWindow(new ActivationState(context));
                // The window's platform side: it gives the pages under it their MauiContext.
                var host = new WindowHost();
                host.SetMauiContext(context);
                ((Element)Window).Handler = host;
                Window.Created();
                Window.Activated();
                Current = this;
            });
        }
    }

    /// <summary>A window handler with no native view: there is no screen behind it.</summary>
    sealed class WindowHost() : Microsoft.Maui.Handlers.ElementHandler<IWindow, object>(new PropertyMapper<IWindow, WindowHost>())
    {
        protected override object CreatePlatformElement() => new();
    }

    /// <summary>Installs the phone's services into MAUI, in one place.</summary>
    public static class PlatformServices
    {
        public static readonly MainLooper Looper = new();

        /// <summary>Every URL that Browser or Launcher opened, oldest first.</summary>
        public static readonly ConcurrentQueue<string> OpenedUrls = new();

        public static void Install()
        {
            DispatcherProvider.SetCurrent(Looper);
            var aparelho = new Aparelho();
            SetInternal(typeof(Browser), "SetDefault", aparelho);
            SetInternal(typeof(Launcher), "SetDefault", aparelho);
            SetInternal(typeof(FileSystem), "SetCurrent", aparelho);
            DependencyService.RegisterSingleton<Microsoft.Maui.Controls.Internals.IFontNamedSizeService>(aparelho);
        }

        // MAUI keeps these setters internal; the platform projects are the only ones meant to call them.
        static void SetInternal(Type type, string method, object implementation) =>
            type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { implementation });

        internal static Task<bool> Open(string kind, Uri uri)
        {
            OpenedUrls.Enqueue(uri.ToString());
            Console.WriteLine($"[android] {kind} opens {uri}");
            return Task.FromResult(true);
        }

        sealed class Aparelho : IBrowser, ILauncher, IFileSystem, Microsoft.Maui.Controls.Internals.IFontNamedSizeService
        {
            // Android's sizes in sp for the named font sizes.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                NamedSize.Micro => 10,
                NamedSize.Medium => 17,
                NamedSize.Large => 22,
                NamedSize.Body or NamedSize.Subtitle => 16,
                NamedSize.Header => 96,
                NamedSize.Title => 24,
                NamedSize.Caption => 12,
                _ => 14,
            };

            /// <summary>
            /// Opens nothing: on Android, MAUI starts an activity for the URI, while these only
            /// record the URI in OpenedUrls, print it and give true.
            /// </summary>
            public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => Open("browser", uri);

            /// <summary>
            /// Gives true for any URI, where Android's Launcher checks whether an installed app can
            /// handle it.
            /// </summary>
            public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

            public Task<bool> OpenAsync(Uri uri) => Open("launcher", uri);

            public Task<bool> OpenAsync(OpenFileRequest request) => Open("launcher", new Uri(request.File.FullPath));

            public Task<bool> TryOpenAsync(Uri uri) => Open("launcher", uri);

            public string CacheDirectory => Path.Combine(AppDataDirectory, "cache");

            /// <summary>TORRETIA_DATA_DIR, else a folder under the temp directory.</summary>
            public string AppDataDirectory =>
                Environment.GetEnvironmentVariable("TORRETIA_DATA_DIR") is { Length: > 0 } pasta
                    ? pasta
                    : Path.Combine(Path.GetTempPath(), "torretia-data");

            /// <summary>
            /// Reads from the app's output folder, where MAUI on Android reads the package's
            /// assets.
            /// </summary>
            public Task<Stream> OpenAppPackageFileAsync(string filename) =>
                Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

            public Task<bool> AppPackageFileExistsAsync(string filename) =>
                Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
        }
    }

    /// <summary>
    /// The UI thread, like Android's main looper: one thread that runs the queued work in order,
    /// with a SynchronizationContext so that awaits on it come back to it.
    /// </summary>
    public sealed class MainLooper : IDispatcher, IDispatcherProvider
    {
        readonly BlockingCollection<Action> fila = new();
        readonly Thread thread;

        public MainLooper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperContext(this));
            foreach (var acao in fila.GetConsumingEnumerable())
            {
                // The exception is printed and the loop carries on, where on Android an unhandled
                // exception on the main thread ends the app.
                try { acao(); }
                catch (Exception e) { Console.WriteLine($"[android] unhandled exception on the main thread: {e}"); }
            }
        }

        /// <summary>Runs the action on the main thread and waits for it.</summary>
        public void Run(Action acao)
        {
            if (!IsDispatchRequired) { acao(); return; }
            var feito = new TaskCompletionSource();
            Dispatch(() =>
            {
                try { acao(); feito.SetResult(); }
                catch (Exception e) { feito.SetException(e); }
            });
            feito.Task.GetAwaiter().GetResult();
        }

        public bool IsDispatchRequired => Thread.CurrentThread != thread;

        public bool Dispatch(Action action)
        {
            fila.Add(action);
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => Dispatch(action));
            return true;
        }

        public IDispatcherTimer CreateTimer() => new Timer(this);

        // One looper serves every thread, as the application's dispatcher does on Android.
        public IDispatcher GetForCurrentThread() => this;

        sealed class LooperContext(MainLooper looper) : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => looper.Dispatch(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => looper.Run(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        sealed class Timer(MainLooper looper) : IDispatcherTimer
        {
            System.Threading.Timer timer;

            public TimeSpan Interval { get; set; }

            public bool IsRepeating { get; set; } = true;

            public bool IsRunning => timer != null;

            public event EventHandler Tick;

            public void Start()
            {
                Stop();
                timer = new System.Threading.Timer(_ => looper.Dispatch(Fire), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
            }

            void Fire()
            {
                if (!IsRunning)
                    return;
                if (!IsRepeating)
                    Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }

            public void Stop()
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public static class PlatformExtensions
    {
        extension(Platform)
        {
            /// <summary>The activity on screen, as MAUI's Android Platform.CurrentActivity gives it.</summary>
            public static Android.App.Activity CurrentActivity => MauiAppCompatActivity.Current;
        }
    }
}
