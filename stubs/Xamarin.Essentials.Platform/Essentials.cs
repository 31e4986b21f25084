// Stands in for Xamarin.Essentials on the phone host (the platform part that the portable package leaves out):
// the host's network state, a secure store kept in the host's data folder, the installed app's version, and the
// browser, launcher, dialer and mail composer, which write what they would open to the host's log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public class BrowserLaunchOptions
    {
        public BrowserLaunchMode LaunchMode { get; set; }
    }

    public class OpenFileRequest
    {
        public string Title { get; set; }
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess =>
            NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up) ? NetworkAccess.Internet : NetworkAccess.None;
    }

    /// <summary>What the phone would open: the host prints these lines.</summary>
    static class Opened
    {
        public static Task Show(string what)
        {
            Console.WriteLine($"(opened {what})");
            return Task.CompletedTask;
        }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => Opened.Show(uri);
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => Opened.Show(uri);
        public static Task OpenAsync(string uri, BrowserLaunchOptions options) => Opened.Show(uri);
        public static Task OpenAsync(Uri uri) => Opened.Show(uri?.ToString());
        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode) => Opened.Show(uri?.ToString());
        public static async Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            await Opened.Show(uri?.ToString());
            return true;
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri) => Opened.Show(uri);
        public static Task OpenAsync(Uri uri) => Opened.Show(uri?.ToString());
        public static Task OpenAsync(OpenFileRequest request) => Opened.Show(request?.Title);
    }

    public static class PhoneDialer
    {
        public static void Open(string number) => Opened.Show("tel:" + number);
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; }
    }

    public static class Email
    {
        public static Task ComposeAsync() => ComposeAsync(new EmailMessage());
        public static Task ComposeAsync(string subject, string body, params string[] to) =>
            ComposeAsync(new EmailMessage { Subject = subject, Body = body, To = to?.ToList() });
        public static Task ComposeAsync(EmailMessage message) =>
            Opened.Show($"mailto:{string.Join(",", message?.To ?? new List<string>())}?subject={message?.Subject}");
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height) { Width = width; Height = height; }
        public double Width { get; }
        public double Height { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>A phone's screen in pixels.</summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920);
    }

    /// <summary>
    /// The installed app's version and build: the host's MELNORIA_APP_VERSION and MELNORIA_APP_BUILD settings.
    /// </summary>
    public static class VersionTracking
    {
        public static void Track() { }
        public static string CurrentVersion => Environment.GetEnvironmentVariable("MELNORIA_APP_VERSION") ?? "1.2.0";
        public static string CurrentBuild => Environment.GetEnvironmentVariable("MELNORIA_APP_BUILD") ?? "120";
    }

    /// <summary>
    /// The phone's key store: a file in the host's data folder (MELNORIA_PHONE_DATA), so a sign-in outlives a run.
    /// </summary>
    public static class SecureStorage
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(Environment.GetEnvironmentVariable("MELNORIA_PHONE_DATA") ?? Path.GetTempPath(), "secure-storage.json");

        static Dictionary<string, string> Read() =>
            File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();

        public static Task<string> GetAsync(string key)
        {
            lock (gate)
                return Task.FromResult(Read().TryGetValue(key, out var value) ? value : null);
        }

        public static Task SetAsync(string key, string value)
        {
            lock (gate)
            {
                var all = Read();
                all[key] = value;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (gate)
            {
                var all = Read();
                var removed = all.Remove(key);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
                return removed;
            }
        }
    }
}
