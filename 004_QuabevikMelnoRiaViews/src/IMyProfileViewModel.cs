using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.EventArgs;
using MelnoRia.Services.DllCode.MobileServices.Models.Enums;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Events;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Events;
using MelnoRia.Services.DllCode.MobileViewModels.Pages;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.Abstractions.Settings;
using MelnoRia.Services.DllCode.MobileServices.Services.Api;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using CarouselView.FormsPlugin.Abstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages.Member;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileServices.Models.Services.Events;
using MelnoRia.Services.DllCode.MobileServices.Resources;
using Xamarin.CommunityToolkit.ObjectModel;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.Member;

namespace Quabevik.MelnoRia.Views
{
    /// <summary>
    /// CurrentPage tells whether this is the visible page, so work such as refreshing can be
    /// limited to that page.
    /// </summary>
    public interface IMyProfileViewModel
    {
        IMyProfilePage View { get; set; }
        void Init();

        bool CurrentPage { get; set; }
    }
}
