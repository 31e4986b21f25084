/*
 * View-model contract for the offers page. It holds a typed page reference, an Init entry point
 * and an AddMetric call. CurrentPage is a flag the page can set, so the view-model knows whether
 * its page is the one in view.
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

namespace Quabevik.MelnoRia.Views
{
    public interface IMyOffersViewModel
    {
        IMyOffersPage View { get; set; }
        void Init();
        void AddMetric();
        bool CurrentPage { get; set; }
    }
}
