namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using MobileServices.Models.Interfaces.Models;
    using ViewAbstractions.Utilities;
    using Views;
    using Xamarin.Forms;

    /// <summary>
    /// Edits a member's stored payment card; expiry is picked by month and year indexes into the
    /// pickers.
    /// </summary>
    public interface IMemberStoredPaymentViewModel : IBaseViewModel
    {
        #region Properties
        string AccountNo { get; set; }
        string CardType { get; set; }
        int ExpirationMonthIndex { get; set; }
        int ExpirationYearIndex { get; set; }
        DateTime? ExpiryDate { get; set; }
        bool IsPaymentDefault { get; set; }
        string NameOnCard { get; set; }
        /// <summary>
        /// Year values offered in the expiry picker; ExpirationYearIndex indexes into this list.
        /// </summary>
        List<int> PickerYears { get; set; }
        int SelectedPaymentIndex { get; set; }
        ICommand StoredPaymentSubmitCommand { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Method to initialised customer stored payment model
        /// </summary>
        void Init();

        /// <summary>
        /// Method to validate user input fields
        /// </summary>
        bool ValidateViewModel();

        /// <summary>
        /// Method to setup payment picker
        /// </summary>
        void SetupPaymentPicker(ICustomPicker paymentPicker);

        /// <summary>
        /// Method to subscribe to navigation event
        /// </summary>
        void SubscribeToEvents(INavigation navigation);

        /// <summary>
        /// Method to unsubscribe from navigation event
        /// </summary>
        void UnSubscribeToEvents();

        #endregion
    }
}
