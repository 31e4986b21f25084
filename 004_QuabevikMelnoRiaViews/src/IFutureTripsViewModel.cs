/*
 * View-model contract for the future-trips page that keeps its page and adds and removes event
 * subscriptions. SubscribeToEvents is given the page's INavigation. UnSubscribeToEvents takes
 * nothing, so an implementation must keep whatever it needs to undo the subscription.
 */
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Services;

namespace Quabevik.MelnoRia.Views
{
   public interface IFutureTripsViewModel
    {
        IFutureTripsPage View { get; set; }
        void SubscribeToEvents(INavigation navigation);
        void UnSubscribeToEvents();
    }
}
