using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// PNR Retrieval component used across the application.
    /// </summary>
    /// <seealso cref="Xamarin.Forms.ContentView" />
    public partial class PnrRetrievalComponent : ContentView, INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// IGoResourcesService reference
        /// </summary>
        private IGoResourceService _goResourcesService;

        /// <summary>
        /// IsBusy property backing field
        /// </summary>
        private bool _isBusy;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether component is busy.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is busy; otherwise, <c>false</c>.
        /// </value>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PnrRetrievalComponent"/> class.
        /// </summary>
        public PnrRetrievalComponent()
        {
            InitializeComponent();

            this._goResourcesService = DependencyService.Get<IGoResourceService>();
            // Only a non-blank contact address is prefilled; otherwise the entry keeps its XAML
            // default.
            if (!string.IsNullOrEmpty(BookingManager.Instance.BookingContact.EmailAddress) && !string.IsNullOrWhiteSpace(BookingManager.Instance.BookingContact.EmailAddress))
            {
                EmailEntry.Text = BookingManager.Instance.BookingContact.EmailAddress;
            }

            if (!string.IsNullOrEmpty(BookingSaleInfo.Instance?.SaleDetails?.source?.domainCode))
            {
                // Only an exact, case-sensitive match on these two codes locks the entry; a null
                // or empty domain code leaves it editable.
                if (BookingSaleInfo.Instance.SaleDetails.source.domainCode == "EXT" || BookingSaleInfo.Instance.SaleDetails.source.domainCode == "DEF")
                {
                    EmailEntry.IsEnabled = false;
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Handles the click event of the 'Send email' button.
        /// </summary>
        /// <param name="sender">Sender is <see cref="Button"/> which triggered the event.</param>
        /// <param name="e">Argument represents the event.</param>
        public async void OnSendEmail(object sender, System.EventArgs e)
        {
            // The address is read once, before the await, so the value checked and sent is the one
            // present at the click.
            string email = this.EmailEntry.Text;
            try
            {
                if (this.ValidateEmail())
                {
                    // True is posted before the send starts, so listeners can show progress while
                    // awaiting.
                    MessagingCenterWrapper.SendOnMainThread(this, "SendEmail", true);
                    
                    await this._goResourcesService.SendItenary(email);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = "Error", Description = "Please enter a valid email id" });
                }
            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // On an exception, false is posted here and again in the finally block, so
                // listeners can see it twice.
                MessagingCenterWrapper.SendOnMainThread(this, "SendEmail", false);
                ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = "Server Error", Description = "Something went wrong. Please try after some time." });
            }
            finally
            {               
                // This runs after every path, so listeners get false after a successful send,
                // after the error path, and even when validation failed and no true was ever
                // posted.
                MessagingCenterWrapper.SendOnMainThread(this, "SendEmail", false);

            }
        }
        #endregion

        /// <summary>
        /// validates the email.
        /// </summary>
        /// <returns><c>true</c> if valid, else <c>false</c></returns>
        private bool ValidateEmail()
        {
            if (!string.IsNullOrEmpty(this.EmailEntry.Text))
            {
                // Validity is read from the entry's text colour: any non-empty text passes unless
                // its colour is exactly red, so whatever sets that colour decides validity.
                if (this.EmailEntry.TextColor != Color.Red)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
    }
}
