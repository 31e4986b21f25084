/*
 * Popup page that shows a caller-supplied message and, when the UMNR flag is set, a separate UMNR
 * label. Its tap handlers open a form link, start an email draft or close the popup. A shared tap
 * flag is cleared while a handler runs, and a handler does nothing if the flag is already false.
 */
using System;
using System.Collections.Generic;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using Quabevik.MelnoRia.Services.Helpers;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class AlertPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public AlertPopup(string str = null, bool UMNR = false, bool IsInternational = false)
        {
            InitializeComponent();

            // A null or empty str keeps whatever text lblText received from InitializeComponent.
            if (!string.IsNullOrEmpty(str))
            {
                lblText.Text = str;
            }

            // Example: UMNR true and IsInternational false hides the general text and shows only
            // the UMNR label, while UMNR true and IsInternational true shows both.
            lblText.IsVisible = !UMNR || IsInternational;
            lblUMNRtext.IsVisible = UMNR;
        }

        private bool tap = true;

        public void ClickHereTapped(object sender, EventArgs e)
        {
            if (tap)
            {
                tap = false;
                OpenURLCommand.Execute("https://static.airline.example/media/5213/UMNR_Form.pdf");
                tap = true;
            }
        }
        
        /// <summary>
        /// The flag stays false until ComposeAsync finishes or throws, so taps during that wait are
        /// ignored.
        /// </summary>
        public async void MailToTapped(object sender, EventArgs e)
        {
            if (tap)
            {
                tap = false;
                try
                {
                    var message = new EmailMessage
                    {
                        Subject = "UMNR",
                        Body = "Hello,",
                        To = new List<string> { "umnr@airline.example" }
                    };
                    await Email.ComposeAsync(message);
                }

                catch (Exception ex)
                {
                    // The failure is reported and swallowed, so the flag is still restored below.
                    GoAppCenter.Instance.SendException(ex);
                }
                tap = true;
            }
        }

        void Cancel_Button_Clicked(object sender, EventArgs e)
        {
            if (tap)
            {
                tap = false;
                try
                {
                    // Closes the popup without animation.
                    Navigation.PopPopupAsync(false);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    tap = true;
                }
                tap = true;
            }
        }

    }
}
