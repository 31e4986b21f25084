/*
 * Shows toast notifications through the platform notificator from DependencyService, dropping
 * requests that come within one second of the last toast shown. Missing text is replaced with
 * defaults, and the notification is posted to the main thread without being awaited.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Plugin.Toasts;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class ToastManager : BaseManager
    {
        private DateTime _lastToastRequestedTime;
        private IToastNotificator notificator;
        private static ToastManager _instance;

        public static ToastManager Instance => _instance ?? (_instance = new ToastManager());

        public ToastManager()
        {
            notificator = DependencyService.Get<IToastNotificator>();
        }

        public virtual void ShowToast(Toast toast)
        {
            // The timestamp moves only when a toast passes: with a toast shown at 0 s, one at 0.8
            // s is dropped and one at 1.5 s is shown. The field starts at DateTime's minimum, so
            // the first toast always passes.
            if ((DateTime.Now - _lastToastRequestedTime).TotalSeconds <= 1)
            {
                // Avoid spamming toasts continuously. Not sure what's causing this behavior though
                return;
            }
            _lastToastRequestedTime = DateTime.Now;

            var title = toast.Title != null ? toast.Title : "Error";
            var description = string.IsNullOrEmpty(toast.Description) ? "" : toast.Description;
            Device.BeginInvokeOnMainThread(() =>
            {
                ThreadHelper.IsOnMainThreadLogger("BeginInvokeOnMainThread");

                notificator.Notify(toast.Type, title, description, TimeSpan.FromSeconds(toast.Duration)).Forget();
            });
        }
    }
}
