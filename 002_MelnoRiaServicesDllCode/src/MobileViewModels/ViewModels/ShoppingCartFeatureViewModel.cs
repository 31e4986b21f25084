/*
 * Opens the shopping cart modally: RequestShoppingCartPage resolves an IShoppingCartPage from
 * DependencyService, wraps it in a BaseNavigationPage and pushes it with the PushModalSingleAsync
 * navigation extension.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ShoppingCartFeatureViewModel : IShoppingCartFeatureViewModel
    {
        public virtual async Task RequestShoppingCartPage(INavigation Navigation)
        {
            // NewInstance gives a new page on each request, and the cast requires the registered
            // implementation to be a Xamarin.Forms Page.
            Xamarin.Forms.Page p = (Xamarin.Forms.Page)DependencyService.Get<IShoppingCartPage>(DependencyFetchTarget.NewInstance);
            await Navigation.PushModalSingleAsync(new BaseNavigationPage(p, true, true), false);
        }
        private bool _isLoadingShoppingCart;
    }
}
