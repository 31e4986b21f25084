using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.Abstractions.Settings;
using MelnoRia.Services.DllCode.MobileServices.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileServices.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models.Enums;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Trips;

namespace Quabevik.MelnoRia.Views
{
   /// <summary>
   /// The view subscribes with its own INavigation, so UnSubscribeToEvents should be called when
   /// the page goes away, to avoid handlers outliving it.
   /// </summary>
   public interface IFutureTripsViewModel
    {
        IFutureTripsPage View { get; set; }
        void SubscribeToEvents(INavigation navigation);
        void UnSubscribeToEvents();
    }
}
