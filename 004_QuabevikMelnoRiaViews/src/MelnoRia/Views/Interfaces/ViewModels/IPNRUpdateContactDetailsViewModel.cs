using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;
using MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Enums;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileServices.Services.Api;
using MelnoRia.Services.DllCode.MobileViewModels.Pages;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.Abstractions.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System.Runtime.CompilerServices;
using MelnoRia.Services.DllCode.MobileServices.Resources;

namespace MelnoRia.Views.Interfaces.ViewModels
{
    /// <summary>
    /// View model for editing a booking's contact details; ContactUpdate reports the boolean
    /// outcome back to whoever opened the screen.
    /// </summary>
    public interface IPNRUpdateContactDetailsViewModel : IBaseViewModel
    {
        IPNRUpdateContactDetails View { get; set; }
        EventHandler<bool> ContactUpdate { get; set; }
    }
}
