/*
 * Extends the shared forgot-password view-model contract with a typed reference to this app's
 * page. It adds a PageInit that receives the ISD-code picker, and an EmailSelected flag.
 */
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Plugin.Toasts;
using Acr.UserDialogs;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services;

namespace Quabevik.MelnoRia.Views
{
    public interface IGoForgotPasswordViewModel : global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IForgotPasswordViewModel
    {
        IGoForgotPasswordPage View { get; set; }
        void PageInit(ICustomPicker isdPicker);
        /// <summary>
        /// Flag a page can bind to, to choose between the email route and the phone-number route
        /// that the ISD picker serves.
        /// </summary>
        bool EmailSelected { get; set; }
    }
}
