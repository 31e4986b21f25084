// Stands in for the phone's platform under Xamarin.Forms: the main thread (a queue that the host loop runs, with its
// SynchronizationContext), timers, the animation ticker, sizes and the system resources. Nothing is drawn.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    /// <summary>
    /// The main thread: work posted from anywhere runs here, one item at a time.
    /// </summary>
    public class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public int ThreadId { get; private set; }

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Environment.CurrentManagedThreadId == ThreadId)
                d(state);
            else
                using (var done = new ManualResetEventSlim())
                {
                    queue.Add(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
        }

        public void Post(Action action) => queue.Add(action);

        public void Attach()
        {
            ThreadId = Environment.CurrentManagedThreadId;
            SetSynchronizationContext(this);
        }

        /// <summary>
        /// Runs posted work until none has come for <paramref name="quiet"/> while <paramref name="busy"/> is not
        /// true, or until <paramref name="limit"/> has passed.
        /// </summary>
        public void RunUntilQuiet(TimeSpan quiet, TimeSpan limit, Func<bool> busy = null)
        {
            var end = DateTime.UtcNow + limit;
            while (DateTime.UtcNow < end)
            {
                if (queue.TryTake(out var action, quiet))
                    Run(action);
                else if (busy == null || !busy())
                    return;
            }
        }


        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Log.Write("unhandled on the main thread: " + e);
            }
        }
    }

    public class HostPlatformServices : IPlatformServices
    {
        readonly MainLoop loop;

        public HostPlatformServices(MainLoop loop)
        {
            this.loop = loop;
        }

        public bool IsInvokeRequired => Environment.CurrentManagedThreadId != loop.ThreadId;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light here, where Android's platform services follow the system's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => loop.Post(action);

        public Ticker CreateTicker() => new HostTicker(loop);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Fixed numbers here, with targetElementType and useOldSizes ignored; any size not listed,
        /// such as Default or Medium, gives 14.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 20;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 32;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(uri, cancellationToken);
                return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : null;
            }
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The phone host keeps no isolated storage.");

        /// <summary>
        /// Only records the address for the next printed screen, instead of opening it in another
        /// app.
        /// </summary>
        public void OpenUriAction(Uri uri) => Screen.Opened(uri.ToString());

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => loop.Post(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => Program.Quit = true;

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Nothing is measured here: every native view asks for its width constraint capped at
            // 360 and a height of 20.
            return new SizeRequest(new Size(Math.Min(widthConstraint, 360), 20));
        }
    }

    /// <summary>
    /// Animation frames every 16 ms on the main thread.
    /// </summary>
    public class HostTicker : Ticker
    {
        readonly MainLoop loop;
        Timer timer;

        public HostTicker(MainLoop loop)
        {
            this.loop = loop;
        }

        protected override void EnableTimer()
        {
            // A fixed 16 ms timer here instead of the display's frame callbacks; each frame is
            // posted to the main loop.
            timer = new Timer(_ => loop.Post(() => SendSignals()), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    public class SystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// Empty here, so the system styles that a platform adds are missing.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    public static class Log
    {
        static readonly string path = Path.Combine(Program.DataFolder, "phonehost.log");

        public static void Write(string line)
        {
            lock (path)
                File.AppendAllText(path, DateTime.Now.ToString("HH:mm:ss.fff ") + line + Environment.NewLine);
        }
    }
}
