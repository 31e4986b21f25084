/*
 * Declares the contract for the saved payment cards screen. It holds card fields as strings, an
 * expiring flag, a selection index and key, and delete and populate methods. Changes arrive
 * through TravelDocEventHandler and its OnMemberTravelDocChanged handler.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IStoredPaymentsViewModel
    {
        string AccountNo { get; set; }
        string CardType { get; set; }
        string DefaultPaymentText { get; set; }
        string ExpiryDate { get; set; }
        ICommand HomeCommand { get; set; }
        bool IsExpiring { get; set; }
        bool MemberHasPayments { get; set; }
        string NameOnCard { get; set; }
        int SelectedPaymentIndex { get; set; }
        string SelectedPaymentKey { get; set; }

        event EventHandler<MemberChangeEventArgs> TravelDocEventHandler;

        void DeletePayment();
        void Init();
        void OnCleanUp();
        void OnMemberTravelDocChanged(string eventType);
        void PopulateProperties(int selectedIndex = -1);
        /// <summary>
        /// The flag tells the picker setup whether a card was just added before it fills the given
        /// picker.
        /// </summary>
        void SetupPaymentPicker(bool paymentJustAdded, ICustomPicker paymentsPicker);
    }
}
