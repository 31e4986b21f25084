/*
 * Shows an itinerary screen whose view model is a fresh instance that is linked back to this page
 * and used as its binding context. The view model builds the journey components after the XAML has
 * loaded. The hardware back button is blocked and the navigation back button is hidden, so the
 * home handler is the exit. When IsPaymentPending is set before the page appears, an alert built
 * from resource strings is shown, with an extra line for logged-in users.
 */
using System;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class ItineraryPage : global::MelnoRia.Services.DllCode.ViewAbstractions.Pages.BaseContentPage, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IItineraryPage
    {
        private global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IItineraryViewModel vm;
        public StackLayout ItineraryJourneyStack
        {
            get { return this.itineraryJourneyStack; }
        }

        /// <summary>
        /// The caller sets this before the page appears. OnAppearing reads it each time, so the
        /// alert repeats on every appearance while it stays true.
        /// </summary>
        public Boolean IsPaymentPending
        {
            get;
            set;
        }

        public ItineraryPage() : base(false)
        {
            // NewInstance gives each page its own view model instead of the shared one that
            // DependencyService returns by default.
            vm = DependencyService.Get<global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IItineraryViewModel>(DependencyFetchTarget.NewInstance);
            vm.View = this;
            BindingContext = vm;
            InitializeComponent();
            // This must run after InitializeComponent, because the stack exposed through
            // ItineraryJourneyStack is only created there.
            vm.BuildItineraryJourneyComponents();
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (IsPaymentPending)
            {
                var message = GoHelper.GetResourceString("PaymentPendingMessage");
                if (UserManager.Instance.IsLoggedIn)
                {
                    message += "\r\nTrip can be managed through future trips within 15 minutes.";
                }
                DisplayAlert(GoHelper.GetResourceString("PaymentPendingTitle"), message, GoHelper.GetResourceString("OKText"));
            }
        }

        public async void OnHomeClicked(object o, EventArgs e)
        {
            await vm.HomeClicked();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the page is not popped.
            return true;
        }
    }
}
