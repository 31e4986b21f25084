/*
 * View-model contract for the reset-password page. It holds a page reference typed from this
 * project's Views.Interfaces namespace. Two focus flags let the page report whether the password
 * entry or the confirm entry has focus, so each can be styled or checked on its own.
 */
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileServices.Models;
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
    public interface IResetPassswordViewModel
    {
        Quabevik.MelnoRia.Views.Interfaces.Views.IResetPasswordPage View { get; set; }
        bool PasswordFocused { get; set; }
        bool ConfirmPasswordFocused { get; set; }

    }
}
