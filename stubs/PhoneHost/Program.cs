// Stands in for the phone that runs the app: sets up the platform (Platform.cs), registers the platform's services
// that the app asks DependencyService for, points the app at the server, starts BootStrapperApp as a platform does
// and runs the text screen (Screen.cs) on typed commands until "quit" or the end of the input.
//   dotnet run -- [--server http://127.0.0.1:5080/] [--data folder] [--launch option or link, e.g. checkin?pnr=ABC123&email=a@b.c]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MelnoRia;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Plugin.Toasts;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Models;
using Quabevik.MelnoRia.Views.Converter;
using Rg.Plugins.Popup.Services;
using SQLite;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    public static class Program
    {
        public static volatile bool Quit;
        public static string DataFolder = Path.Combine(Path.GetTempPath(), "melnoria-phone");

        static readonly TimeSpan quiet = TimeSpan.FromMilliseconds(600);

        public static int Main(string[] args)
        {
            var server = Arg(args, "--server") ?? Environment.GetEnvironmentVariable("MELNORIA_SERVER");
            DataFolder = Arg(args, "--data") ?? DataFolder;
            Directory.CreateDirectory(DataFolder);
            Environment.SetEnvironmentVariable("MELNORIA_PHONE_DATA", DataFolder);

            var loop = new MainLoop();
            loop.Attach();
            Device.PlatformServices = new HostPlatformServices(loop);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IToastNotificator, ToastNotification>();
            DependencyService.RegisterSingleton<IAndroidMethods>(new AndroidMethods());
            DependencyService.RegisterSingleton<IIPAddressManager>(new IPAddressManager());
            DependencyService.RegisterSingleton<IPassKit>(new PassKit());
            DependencyService.RegisterSingleton(DispatchProxy.Create<IFirebaseAnalytics, Recorder>());
            DependencyService.RegisterSingleton(DispatchProxy.Create<INetCoreAnalytics, Recorder>());
            DependencyService.RegisterSingleton(DispatchProxy.Create<IGoogleAnalyticsService, Recorder>());
            DependencyService.RegisterSingleton(DispatchProxy.Create<ISearchIndexing, Recorder>());
            DependencyService.RegisterSingleton<IPlatformVersioning>(new PlatformVersioning());
            DependencyService.RegisterSingleton<ILocalize>(new Localize());
            DependencyService.RegisterSingleton<ISQLite>(new SQLiteFile());
            DependencyService.RegisterSingleton<ISendMailService>(new SendMailService());
            if (server != null)
                Urls.ServerAddress = server.TrimEnd('/') + "/";
            Screen.Attach();

            // A phone installs the app with its database seeded; here the first run makes its tables (the default ones,
            // and the two the seed holds beyond them: the last known location and the stored boarding passes).
            if (!File.Exists(SQLiteFile.Path))
            {
                DatabaseManager.Instance.createDefaultTables();
                using (var seed = new SQLiteFile().GetConnection())
                {
                    seed.CreateTable<MelnoRia.Services.DllCode.MobileViewModels.Models.DeviceLocation>();
                    seed.CreateTable<MelnoRia.Services.DllCode.MobileServices.Models.GoPassengerSegmentBoardingPass>();
                }
            }
            BootStrapperApp.Init();
            var app = new BootStrapperApp();
            Screen.Follow(app);
            if (Arg(args, "--launch") is string launch)
            {
                // A link is read as the phone's activity reads it: the check-in link ("checkin?pnr=..&email=..") names the
                // booking whose boarding passes open.
                var link = launch.Split('?');
                if (link[0] == GoLaunchOption.RetrieveBoardingPassIntent && link.Length > 1)
                {
                    var query = link[1].Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p.Length > 1 ? p[1] : ""));
                    BookingRetrievalManager.Instance.ReservationNumber = query.GetValueOrDefault(GoLaunchOption.QueryParamPnr);
                    BookingRetrievalManager.Instance.Email = query.GetValueOrDefault(GoLaunchOption.QueryParamEmail);
                    launch = GoLaunchOption.RetrieveBoardingPassFlag;
                }
                UserManager.Instance.LaunchOption = launch;
            }
            app.SendStart();

            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();

            Settle(loop);
            Console.WriteLine(Screen.Render());
            while (!Quit)
            {
                string line = null;
                while (!Quit && !lines.IsCompleted && !lines.TryTake(out line, 20))
                    loop.RunUntilQuiet(TimeSpan.Zero, quiet);
                if (line == null || line.Trim() == "quit")
                    break;
                if (Console.IsInputRedirected)
                    Console.WriteLine("> " + line);
                // "wait <text>": the user waits (up to two minutes) until the screen shows the text.
                var problem = line.Trim().StartsWith("wait ") ? Wait(loop, line.Trim().Substring(5).Trim()) : Screen.Execute(line, () => Back(app));
                if (problem != null)
                    Console.WriteLine("! " + problem);
                Settle(loop);
                Console.WriteLine(Screen.Render());
            }
            return 0;
        }

        static void Settle(MainLoop loop)
        {
            do loop.RunUntilQuiet(quiet, TimeSpan.FromSeconds(30), () => UserDialogs.Loading != null || ModernHttpClient.NativeMessageHandler.Pending);
            while (Screen.Appear());
        }

        static string Wait(MainLoop loop, string text)
        {
            var end = DateTime.UtcNow.AddMinutes(2);
            while (Screen.Render().IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0)
            {
                if (DateTime.UtcNow > end)
                    return $"'{text}' did not show";
                Settle(loop);
            }
            return null;
        }

        static string Arg(string[] args, string name)
        {
            var at = Array.IndexOf(args, name);
            return at >= 0 && at + 1 < args.Length ? args[at + 1] : null;
        }

        /// <summary>
        /// The back key: the top popup, else the top modal page, else the app's own back handling.
        /// </summary>
        static bool Back(BootStrapperApp app)
        {
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                if (!popups[popups.Count - 1].SendBackButtonPressed())
                    PopupNavigation.Instance.PopAsync();
                return true;
            }
            var modals = app.MainPage.Navigation.ModalStack;
            if (modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                    app.MainPage.Navigation.PopModalAsync();
                return true;
            }
            return app.HandleBackButton();
        }
    }

    class AndroidMethods : IAndroidMethods
    {
        public void CloseApp() => Program.Quit = true;
    }

    class IPAddressManager : IIPAddressManager
    {
        public string GetIPAddress()
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return (address ?? IPAddress.Loopback).ToString();
        }
    }

    /// <summary>
    /// The installed app's version: that of the app assembly.
    /// </summary>
    class PlatformVersioning : IPlatformVersioning
    {
        static readonly Version version = typeof(BootStrapperApp).Assembly.GetName().Version;

        public string GetMajorVersion() => version.Major.ToString();

        public string GetMinorVersion() => version.Minor.ToString();

#if DEBUG
        public string GetMode() => "Debug";
#else
        public string GetMode() => "Release";
#endif
    }

    class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo() => CultureInfo.CurrentUICulture;
    }

    /// <summary>
    /// The app's database: a file in the data folder.
    /// </summary>
    class SQLiteFile : ISQLite
    {
        public static string Path => System.IO.Path.Combine(Program.DataFolder, "melnoria.db3");

        public SQLiteConnection GetConnection() => new SQLiteConnection(Path);
    }

    /// <summary>
    /// The mail composer: shown on the screen as opened.
    /// </summary>
    class SendMailService : ISendMailService
    {
        public void ComposeMail(string[] recipients, string subject, string message)
        {
            Screen.Opened($"mail to {string.Join(", ", recipients ?? new string[0])}: {subject}");
        }
    }

    /// <summary>
    /// The wallet: a pass that the app adds is kept as a file in the data folder.
    /// </summary>
    class PassKit : IPassKit
    {
        public void AddPass(byte[] pass)
        {
            var path = Path.Combine(Program.DataFolder, $"pass-{DateTime.Now:yyyyMMdd-HHmmss-fff}.pkpass");
            File.WriteAllBytes(path, pass);
            Screen.Opened(path);
        }
    }

    /// <summary>
    /// The analytics services of the phone: each call is written to the host's log.
    /// </summary>
    public class Recorder : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args)
        {
            Log.Write($"{method.DeclaringType.Name}.{method.Name}({string.Join(", ", args ?? new object[0])})");
            if (method.ReturnType == typeof(Task))
                return Task.CompletedTask;
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
