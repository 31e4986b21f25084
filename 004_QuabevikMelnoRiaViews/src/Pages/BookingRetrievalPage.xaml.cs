/*
 * Runs a booking-lookup screen where the user enters a reservation number plus either a last name
 * or an email, switching between the two with a pair of buttons. Init builds the controls, takes a
 * fresh view model from DependencyService, binds the page and both validators to it, and
 * subscribes it to navigation events, which OnCleanUp later removes. NameSelected and
 * EmailSelected slide the two entries, swap their visibility, set the view model's matching
 * selection flags and restyle the buttons.
 */
using System;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class BookingRetrievalPage : BaseContentPage, IBookingRetrievalPage
    {
        private IBookingRetrievalViewModel _vm;
        /// <summary>
        /// Translation target that both entries slide back to, read from LastNameEntry once in
        /// Init.
        /// </summary>
        private double origXLastName;
        private double origYlastName;

        /// <summary>
        /// Init is not called here, so it must run before any handler uses _vm or the stored
        /// origin.
        /// </summary>
        public BookingRetrievalPage() : base(false)
        {
        }
        public BookingRetrievalPage(string bookingRetrievalFlag) : base(false)
        {
            Init(bookingRetrievalFlag);
        }
        public void Init(string bookingRetrievalFlag)
        {
            InitializeComponent();
            // NewInstance gives each page its own view model, so the subscribe and unsubscribe
            // pair applies to this page only.
            this._vm = DependencyService.Get<IBookingRetrievalViewModel>(DependencyFetchTarget.NewInstance);
            _vm.LoadBookingRetrieval(bookingRetrievalFlag);
            _vm.View = this;
            BindingContext = _vm;
            emailValidator.BindingContext = BindingContext;
            reservationNumberValidator.BindingContext = BindingContext;

            origXLastName = LastNameEntry.X;
            origYlastName = LastNameEntry.Y;

            //Style set up
            this.buttonA.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleSelected"];
            this.buttonB.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
            _vm.SubscribeToNavigationEvents();
        }

        public void NameSelected(object o, EventArgs e)
        {
            // The outgoing entry animates 400 units right of the origin without being awaited,
            // while visibility switches at once.
            emailEntry.TranslateTo(origXLastName + 400, origYlastName, 250, Easing.CubicInOut)
                .Forget();
            emailEntry.IsVisible = false;
            LastNameEntry.IsVisible = true;
            // Keeps the reservation-number entry linked to whichever of the two entries is
            // visible.
            reservationNumberEntry.PreviousEntry = LastNameEntry;
            LastNameEntry.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut)
                .Forget();
            this._vm.IsNameSelected = true;
            this._vm.IsEmailSelected = false;
            this.buttonA.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleSelected"];
            this.buttonB.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
        }
        public void EmailSelected(object o, EventArgs e)
        {
            LastNameEntry.TranslateTo(origXLastName - 400, origYlastName, 250, Easing.CubicInOut)
                .Forget();
            LastNameEntry.IsVisible = false;
            emailEntry.IsVisible = true;
            reservationNumberEntry.PreviousEntry = emailEntry;
            emailEntry.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut)
                .Forget();
            this._vm.IsNameSelected = false;
            this._vm.IsEmailSelected = true;
            this.buttonA.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
            this.buttonB.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleSelected"];
        }

        void OnTextChanged(object o, EventArgs e)
        {
            var entry = o as Entry;
            var text = entry.Text;
            int maxLengthOfString = text.Length;
            // Typing a 33rd character trims the text back to 32, and the reassignment raises
            // TextChanged again at 32, which stops there.
            if (maxLengthOfString > 32)
            {
                text = text.Remove(text.Length - 1);
                entry.Text = text;
            }
        }

        public override void OnCleanUp()
        {
            base.OnCleanUp();
            // Pairs with the subscription made at the end of Init.
            _vm.UnSubscribeToNavigationEvents();
        }
    }
}
