/*
 * A popup page that shows a contact's name, email and mobile number from the shared
 * ContactDetailsForPopup instance and lets the user edit the email and mobile. The constructor
 * gets a view model, links it back to the page, binds it and fills the labels. Update writes the
 * edited text back into the shared instance before calling UpdateBtnEvent. Cancel clears the
 * opened flag, and text changes and ISD taps are passed to the view model.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPopupMessagePage : PopupPage, ICheckInPopupMessagePage
    {
        ICheckInPopupMessageViewModel _vm;

        public CheckInPopupMessagePage()
        {
            InitializeComponent();

            // NewInstance gives each popup its own view model, so the View link set next is not
            // shared between pages.
            _vm = DependencyService.Get<ICheckInPopupMessageViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            this.BindingContext = _vm;

            // Each missing name part becomes empty, so spaces stay; a null title with "Ana" and
            // "Lee" gives " Ana Lee".
            NameLabel.Text = (ContactDetailsForPopup.Instance.name?.title ?? string.Empty) + " " + (ContactDetailsForPopup.Instance?.name?.first ?? string.Empty)
                             +" "+ (ContactDetailsForPopup.Instance?.name?.last ?? string.Empty);
            MailLabel.Text = ContactDetailsForPopup.Instance?.emailAddress ?? string.Empty;
            // Marks the popup as open on the shared instance; Cancel sets this back to false.
            ContactDetailsForPopup.Instance.PopupOpened = true;
            // The picker is set up before SelectedMobileNumber is read, so the label shows the
            // number the view model worked out.
            _vm.InitializeIsdPicker(MobileLabel);
            MobileLabel.Text = _vm.SelectedMobileNumber;
        }

        /// <summary>
        /// Update/ save button clicked.
        /// </summary>
        /// <param name="o">The object.</param>
        /// <param name="e">The Event args</param>
        protected void Update_Button_Clicked(object o, EventArgs e)
        {
            _vm.HasAnyWarning = false;
            ContactDetailsForPopup.Instance.emailAddress = MailLabel.Text;
            // A first entry with a number is edited in place; otherwise a type 1 entry fills slot
            // 0, and the list is created if it is null.
            if(ContactDetailsForPopup.Instance?.phoneNumbers?.FirstOrDefault()?.number != null){
                ContactDetailsForPopup.Instance.phoneNumbers.FirstOrDefault().number = MobileLabel.Text;
            }
            else{
                var phoneNumber = new PhoneNumber()
                {
                    number = MobileLabel.Text,
                    type = 1
                };
                if (ContactDetailsForPopup.Instance.phoneNumbers == null)
                    ContactDetailsForPopup.Instance.phoneNumbers = new List<PhoneNumber>();
                if (ContactDetailsForPopup.Instance.phoneNumbers.Count > 0)
                    ContactDetailsForPopup.Instance.phoneNumbers[0] = phoneNumber;
                else
                    ContactDetailsForPopup.Instance.phoneNumbers.Add(phoneNumber);
            }
            // The shared instance is passed after the edits above, so the view model receives the
            // new email and mobile.
            _vm.UpdateBtnEvent(ContactDetailsForPopup.Instance);
            MailLabel.Unfocus();
        }

        /// <summary>
        /// Cancel button clicked.
        /// </summary>
        /// <param name="sender">The object.</param>
        /// <param name="args">The Event args</param>
        protected void Cancel_Button_Clicked(object sender, EventArgs args)
        {
            ContactDetailsForPopup.Instance.PopupOpened = false;
            _vm.CancelBtnEvent();
        }

        /// <summary>
        /// FOr disabling or highlighting the save button depending on the entry fields.
        /// </summary>
        /// <param name="sender">The object.</param>
        /// <param name="args">The Event args</param>
        protected void Handle_TextChanged(object sender, EventArgs args)
        {
            _vm.TextChanged();
        }


        void ISDStackLayOUTTapped(object sender, System.EventArgs e)
        {
            _vm.IsdCodePickerTapped();
        }
    }
}
