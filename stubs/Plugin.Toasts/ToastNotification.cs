// Stand-in for the Plugin.Toasts package, which no registry here serves: the toasts the app shows, kept with the
// time they stay up, where the host program shows them. Registered with DependencyService as IToastNotificator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(Plugin.Toasts.ToastNotification))]

namespace Plugin.Toasts
{
    public enum ToastNotificationType
    {
        Info,
        Success,
        Warning,
        Error
    }

    public interface IToastNotificator
    {
        Task Notify(ToastNotificationType type, string title, string description, TimeSpan duration);
    }

    public class ShownToast
    {
        public ToastNotificationType Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime Until { get; set; }
    }

    public class ToastNotification : IToastNotificator
    {
        static readonly List<ShownToast> shown = new List<ShownToast>();

        /// <summary>Raised when a toast appears.</summary>
        public static event Action<ShownToast> Notified;

        /// <summary>Every toast shown so far, oldest first.</summary>
        public static IReadOnlyList<ShownToast> Shown
        {
            get { lock (shown) return shown.ToArray(); }
        }

        /// <summary>Completes when the toast's time is up.</summary>
        public Task Notify(ToastNotificationType type, string title, string description, TimeSpan duration)
        {
            var toast = new ShownToast { Type = type, Title = title, Description = description, Until = DateTime.Now + duration };
            lock (shown) shown.Add(toast);
            Notified?.Invoke(toast);
            return Task.Delay(duration);
        }
    }
}
