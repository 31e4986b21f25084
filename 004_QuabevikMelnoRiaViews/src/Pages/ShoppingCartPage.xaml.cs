/*
 * Shows a shopping cart page with a localized title and a toolbar button that closes it. Each time
 * the page appears, it binds a new view model from a globally registered factory. When the page
 * disappears, that view model is unsubscribed.
 */
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class ShoppingCartPage : ContentPage, IShoppingCartPage
    {
        /// <summary>
        /// Replaced on every appearance; OnDisappearing uses it, so OnAppearing must have run
        /// first.
        /// </summary>
        IShoppingCartViewModel vm;

        public ShoppingCartPage()
        {
            InitializeComponent();
            Title = GoHelper.GetResourceString("ShoppingCartTitle");
            var close = new ToolbarItem
            {
                Text = GoHelper.GetResourceString("CloseTxt"),
                Order=ToolbarItemOrder.Primary
            };
            // Pops the modal stack, so the page is expected to be shown modally.
            close.Clicked += async (sender, e) => {
                await Navigation.PopModalAsync();
            };
            ToolbarItems.Add(close);
        }

        protected async override void OnAppearing()
        {
            // Keeps the earlier busy flag and restores it afterwards, so a busy state set
            // elsewhere survives.
            var init = IsBusy;
            IsBusy = true;
            var factory = DependencyService.Get<IViewModelFactory>(DependencyFetchTarget.GlobalInstance);
            vm = factory.CreateShoppingCartPageViewModel();
            BindingContext = vm;
            base.OnAppearing();
            IsBusy = init;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            vm.Unsubscribe();
        }
    }
}
