/*
 * View-model contract for the OTP verification page. It subscribes to and unsubscribes from
 * navigation events, and ResendOTP returns an awaitable Result the caller can inspect.
 * MobileNumber and EmailID hold the contact details the code was sent to.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using System.Threading.Tasks;

using Xamarin.Forms;

using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Pages;
using Prism.Navigation;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Views
{
    public interface IVerifyOtpViewModel
    {
        IVerifyOTP View { get; set; }
        /// <summary>
        /// Pair each subscription with a later Unsubscribe, so a page that is left behind stops
        /// receiving navigation events.
        /// </summary>
        void SubscribeToNavigationEvents();
        void Unsubscribe();
        /// <summary>
        /// Callers should await the Result and inspect it rather than assume the resend succeeded.
        /// </summary>
        Task<Result> ResendOTP();
         string MobileNumber { get; set; }
        string EmailID { get; set; }
    }
}
