/*
 * Hosts a contact-update form that switches between a last-name entry and an email entry next to a
 * reservation-number entry. Init builds the page, binds a new view model and starts in name mode.
 * NameSelected and EmailSelected toggle between the two: each slides the outgoing field 400 units
 * sideways, shows the other field at the recorded position, sets the view model's two mode flags
 * and swaps the button styles. OnTextChanged caps entry text at 32 characters.
 */
using Quabevik.MelnoRia.Views;

using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Views.Interfaces;
using MelnoRia.Views.Interfaces.Views;
using MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PNRUpdateContact : BaseContentPage, IPNRUpdateContactPage
    {
        IPNRUpdateContactViewModel _vm;

        /// <summary>
        /// Position of LastNameEntry, read right after InitializeComponent; whichever field is
        /// shown animates to this point.
        /// </summary>
        double origXLastName,origYlastName;

        public PNRUpdateContact() : base(false)
        {
            Init();
        }

        public void Init()
        {
            InitializeComponent();
            // NewInstance gives each page its own view model, and View hands it a reference back
            // to this page.
            _vm = DependencyService.Get<IPNRUpdateContactViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
            emailValidator.BindingContext = BindingContext;
            reservationNumberValidator.BindingContext = BindingContext;
            origXLastName = LastNameEntry.X;
            origYlastName = LastNameEntry.Y;
            // Puts the page in name mode before it is first shown.
            NameSelected(null, null);
            buttonA.Style = (Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            buttonB.Style = (Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
        }

        public void NameSelected(object o, EventArgs e)
        {
            // The animations are not awaited, so visibility and flags change at once while the
            // slide runs.
            emailEntry.TranslateTo(origXLastName + 400, origYlastName, 250, Easing.CubicInOut).Forget();
            emailEntry.IsVisible = false;
            LastNameEntry.IsVisible = true;
            // Links the reservation entry to whichever field is now visible.
            reservationNumberEntry.PreviousEntry = LastNameEntry;
            LastNameEntry.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut).Forget();
            _vm.IsNameSelected = true;
            _vm.IsEmailSelected = false;
            buttonA.Style = (Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            buttonB.Style = (Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
        }

        public void EmailSelected(object o, EventArgs e)
        {
            LastNameEntry.TranslateTo(origXLastName - 400, origYlastName, 250, Easing.CubicInOut).Forget();
            LastNameEntry.IsVisible = false;
            emailEntry.IsVisible = true;
            reservationNumberEntry.PreviousEntry = emailEntry;
            emailEntry.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut).Forget();
            _vm.IsNameSelected = false;
            _vm.IsEmailSelected = true;
            buttonA.Style = (Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
            buttonB.Style = (Style)Application.Current.Resources["SwitchButtonStyleSelected"];
        }

        void OnTextChanged(object o,EventArgs e)
        {
            var entry = o as Entry;
            var str=entry.Text;

            // Removes one trailing character per call, so a 33rd typed character is dropped and 32
            // remain.
            if (str.Length > 32)
            {
                str = str.Remove(str.Length - 1);
                entry.Text = str;
            }
        }

        /// <summary>
        /// Adds nothing beyond the base cleanup.
        /// </summary>
        public override void OnCleanUp()
        {
            base.OnCleanUp();
        }
    }
}
