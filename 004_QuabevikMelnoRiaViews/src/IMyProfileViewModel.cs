/*
 * View-model contract for the member-profile page. It has a typed page reference, an Init entry
 * point and a CurrentPage flag. The page sets the flag so the view-model knows whether its page is
 * the active one; implementations decide what Init loads.
 */
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;

namespace Quabevik.MelnoRia.Views
{
    public interface IMyProfileViewModel
    {
        IMyProfilePage View { get; set; }
        void Init();

        bool CurrentPage { get; set; }
    }
}
