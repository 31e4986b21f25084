/*
 * Pushes a TaxesAndFeesPage, wrapped in a BaseNavigationPage, modally over the application's
 * current main page. Any exception is sent to GoAppCenter and shown as a retry toast instead of
 * escaping.
 */
using System;
using MelnoRia.Services.DllCode.MobileServices;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Pages;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public partial class GoShoppingCartViewModel : BindableBase
    {    
       /// <summary>
       /// Because this is async void, callers cannot await it or see its exceptions; the catch
       /// below is the only place errors are handled.
       /// </summary>
       public async void OnBaggageCostViewAction()
        {
            try
            {
                // Navigation is run on the UI thread and awaited, so the catch below also sees
                // exceptions thrown inside the lambda and reports and toasts them here.
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    var pageToBePushed = new BaseNavigationPage(new TaxesAndFeesPage());


                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalSingleAsync(pageToBePushed);
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
            }
        }
    }
}
