using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Plugin.Toasts;
using PhoneHost;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Views.Converter;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The app in this process, set up as the phone host sets it up (its platform services and registrations,
    /// BootStrapperApp.Init, the app started), pointed at a server stand-in of its own; its main thread is a loop
    /// on a thread of its own, on which <see cref="Run{T}"/> runs a test's steps.
    /// </summary>
    public sealed class InProcessApp : IDisposable
    {
        readonly Hosts server = new Hosts();
        readonly MainLoop loop = new MainLoop();
        readonly Thread main;

        public InProcessApp()
        {
            Program.DataFolder = Path.Combine(Path.GetTempPath(), "melnoria-rules-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Program.DataFolder);
            Environment.SetEnvironmentVariable("MELNORIA_PHONE_DATA", Program.DataFolder);
            Urls.ServerAddress = server.ServerAddress;

            var started = new TaskCompletionSource<bool>();
            main = new Thread(() =>
            {
                loop.Attach();
                try
                {
                    Start();
                    started.SetResult(true);
                }
                catch (Exception e)
                {
                    started.SetException(e);
                    return;
                }
                while (true)
                    loop.RunUntilQuiet(TimeSpan.FromSeconds(1), TimeSpan.FromDays(1));
            }) { IsBackground = true, Name = "main" };
            main.Start();
            started.Task.GetAwaiter().GetResult();
        }

        void Start()
        {
            var host = typeof(Program).Assembly;
            object hostService(string name) => Activator.CreateInstance(host.GetType("PhoneHost." + name, true), true);

            Device.PlatformServices = new HostPlatformServices(loop);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IToastNotificator, ToastNotification>();
            DependencyService.RegisterSingleton((IAndroidMethods)hostService("AndroidMethods"));
            DependencyService.RegisterSingleton((IIPAddressManager)hostService("IPAddressManager"));
            DependencyService.RegisterSingleton((IPassKit)hostService("PassKit"));
            DependencyService.RegisterSingleton(DispatchProxy.Create<IFirebaseAnalytics, Recorder>());
            DependencyService.RegisterSingleton(DispatchProxy.Create<INetCoreAnalytics, Recorder>());
            DependencyService.RegisterSingleton(DispatchProxy.Create<IGoogleAnalyticsService, Recorder>());
            DependencyService.RegisterSingleton(DispatchProxy.Create<ISearchIndexing, Recorder>());
            DependencyService.RegisterSingleton((IPlatformVersioning)hostService("PlatformVersioning"));
            DependencyService.RegisterSingleton((ILocalize)hostService("Localize"));
            DependencyService.RegisterSingleton((ISQLite)hostService("SQLiteFile"));
            DependencyService.RegisterSingleton((ISendMailService)hostService("SendMailService"));

            DatabaseManager.Instance.createDefaultTables();
            BootStrapperApp.Init();
            new BootStrapperApp().SendStart();
        }

        /// <summary>
        /// Runs <paramref name="step"/> on the app's main thread and returns its result.
        /// </summary>
        public T Run<T>(Func<T> step)
        {
            T result = default;
            ExceptionDispatchInfo failure = null;
            loop.Send(_ =>
            {
                try { result = step(); }
                catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
            }, null);
            failure?.Throw();
            return result;
        }

        public void Run(Action step) => Run(() => { step(); return true; });

        /// <summary>
        /// Waits until <paramref name="done"/>, read on the main thread, is true: for what the app does in the
        /// background (its reference data at start, a page's loading).
        /// </summary>
        public void WaitFor(Func<bool> done, string what)
        {
            var end = DateTime.UtcNow.AddSeconds(90);
            while (!Run(done))
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("the app did not get to: " + what);
                Thread.Sleep(50);
            }
        }

        public void Dispose() => server.Dispose();
    }

    [CollectionDefinition("app")]
    public class InProcessAppCollection : ICollectionFixture<InProcessApp> { }
}
