/*
 * Runs a page for saving a new debit/credit card or editing a stored one, with the view model
 * doing the work through bindings. The constructor chosen sets the mode: the parameterless one
 * fills only the add-mode labels, while the StoredCard one first copies the card's fields into the
 * view model. Both then attach the page as View and binding context, set IsEdit, set up the
 * payment picker and subscribe to events with this page's Navigation, in that order. OnCleanUp
 * undoes the subscription.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberStoredPaymentPage : BaseContentPage
    {
        /// <summary>
        /// A new view-model instance per page, so add and edit pages never share card state.
        /// </summary>
        private IGoMemberStoredPaymentViewModel _vm;
        public MemberStoredPaymentPage() : base(false)
        {
            // Any failure during add-mode setup is sent to GoAppCenter instead of escaping the
            // constructor.
            try
            {

                InitializeComponent();
                _vm = DependencyService.Get<IGoMemberStoredPaymentViewModel>(DependencyFetchTarget.NewInstance);
                _vm.PrimaryHeading = "Save your debit/credit card";
                _vm.AddButton = "SAVE";
                _vm.Title = "Add to Vault";
                _vm.View = this;
                BindingContext = _vm;
                _vm.IsEdit = false;
                InitializeResources();
                _vm.SubscribeToEvents(Navigation);
            }
            catch (Exception e)
            {
               GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// Edit mode, with no try/catch, so exceptions here propagate to the caller.
        /// </summary>
        public MemberStoredPaymentPage(StoredCard cards) : base(false)    //Edit
        {
            InitializeComponent();

            _vm = DependencyService.Get<IGoMemberStoredPaymentViewModel>(DependencyFetchTarget.NewInstance);
            _vm.EditCardModel = cards;
            _vm.NameOnCard = cards.AccountName;
            // Picker indexes count from the current year, so a card expiring two years from now
            // gets index 2.
            _vm.ExpirationYearIndex = ( cards.Expiration.Year - DateTime.Now.Year);
            // Months are one-based but the picker is zero-based, so a March expiry becomes index
            // 2.
            _vm.ExpirationMonthIndex = (cards.Expiration.Month- 1);
            _vm.CreditCard = cards.CardNumber;
            _vm.AccountNo = cards.AccountNumber;
            _vm.CardType = cards.PaymentMethodCode;
            _vm.IsCardDetected = true;
            _vm.Key = cards.Key;

            _vm.PrimaryHeading = "Edit your debit/credit card";
            _vm.AddButton = "EDIT";
            _vm.Title = "Edit Card";

            _vm.View = this;
            BindingContext = _vm;
            _vm.IsEdit = true;
            InitializeResources();
            _vm.SubscribeToEvents(Navigation);
        }

        private void InitializeResources()
        {
            // Needs _vm to exist already, which is why this runs after the view model is created
            // and filled.
            _vm.SetupPaymentPicker(PaymentPicker);
        }

        /// <summary>
        /// Releases the subscriptions made in the constructor.
        /// </summary>
        public override void OnCleanUp()
        {
            base.OnCleanUp();
            _vm.UnSubscribeToEvents();
        }

        public void OnContinueButtonClicked(Object o, EventArgs e)
        {
            // Marshals the pop onto the UI thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopAsync();
            });
        }
    }
}
