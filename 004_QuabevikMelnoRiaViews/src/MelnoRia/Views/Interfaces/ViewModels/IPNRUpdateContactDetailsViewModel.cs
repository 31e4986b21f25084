/*
 * View-model contract for updating a booking's contact details. It carries a typed page reference
 * and a ContactUpdate handler. The page interface declares the same EventHandler<bool> shape, so
 * one handler can be handed between page and view-model.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;
using MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System.Runtime.CompilerServices;

namespace MelnoRia.Views.Interfaces.ViewModels
{
    public interface IPNRUpdateContactDetailsViewModel : IBaseViewModel
    {
        IPNRUpdateContactDetails View { get; set; }
        EventHandler<bool> ContactUpdate { get; set; }
    }
}
