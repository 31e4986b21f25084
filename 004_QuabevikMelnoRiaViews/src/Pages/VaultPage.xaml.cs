/*
 * Page listing stored payment cards, backed by a stored-payments view model that the constructor
 * fetches from the dependency service and binds as the context. The cards are rebuilt each time
 * the page appears. The add and edit handlers push a stored payment page, and edit passes the card
 * bound to the tapped element. Continue pops back, and errors during construction are reported
 * instead of thrown.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VaultPage : global::MelnoRia.Services.DllCode.ViewAbstractions.Pages.BaseContentPage, IVaultPage
    {
        IGoStoredPaymentsViewModel vm;
        public VaultPage() : base(false)
        {
            try
            {
                InitializeComponent();
                // NewInstance gives each page its own view model instead of a shared one.
                vm = DependencyService.Get<IGoStoredPaymentsViewModel>(DependencyFetchTarget.NewInstance);
                vm.View = this;
                BindingContext = vm;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Asks before a card of the list is deleted.
        /// </summary>
        public Task<bool> ConfirmDelete()
        {
            // The task resolves to true for Yes and false for No.
            return DisplayAlert("Card Delete", "Are you sure you want to delete the card from your vault?", "Yes", "No");
        }
        public async void OnAddNewPayment(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new MemberStoredPaymentPage());
        }
        public async void OnEditCard(object sender, EventArgs args)
        {
            // The sender's BindingContext must be a StoredCard, or the cast throws.
            await Navigation.PushAsync(new MemberStoredPaymentPage((StoredCard)((BindableObject)sender).BindingContext));
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            vm.BuildCards();
        }
        public void OnContinueButtonClicked(object o, EventArgs e)
        {
            // Posting to the main thread lets the pop run on the UI thread whichever thread raised
            // the handler.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopAsync();
            });
        }

    }
}
