using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Enums;
using MelnoRia.Services.DllCode.MobileServices.Services.Api;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Events;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Events;
using MelnoRia.Services.DllCode.MobileViewModels.Pages;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.Abstractions.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.Events;
using MelnoRia.Services.DllCode.MobileServices.Models.Trips;
using MelnoRia.Services.DllCode.MobileServices.Resources;

namespace Quabevik.MelnoRia.Views
{
    /// <summary>
    /// View model for choosing a seat preference.
    /// </summary>
    public interface ISeatPreferenceViewModel
    {
        ISeatPreferencePage View { get; set; }
    }
}
