/*
 * View-model contract for the seat-preference page, holding only a typed reference back to that
 * page.
 */
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.Views
{
    public interface ISeatPreferenceViewModel
    {
        ISeatPreferencePage View { get; set; }
    }
}
