/*
 * Declares the contract for the payment page. It holds card, address and contact fields alongside
 * validity and completeness flags, plus picker indexes for payment type, country, and expiry month
 * and year. Stored payment forms its own path with a key, a usage flag and dedicated methods.
 * Asynchronous members fetch a fee, poll payment status and handle success. Navigation
 * subscription has matching subscribe and unsubscribe methods.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IPaymentViewModel
    {
        string AccountNumber { get; set; }
        bool CanUseStoredPayment { get; }
        string City { get; set; }
        string ContactNumber { get; set; }
        string CvVandCid { get; set; }
        int DefaultSelectedCountry { get; set; }
        int DefaultSelectedPaymentType { get; set; }
        string EmailAddress { get; set; }
        /// <summary>
        /// Nullable, so an unset expiry is representable next to the separate month and year picker
        /// indexes.
        /// </summary>
        DateTime? ExpirationDate { get; set; }
        int ExpirationMonthIndex { get; set; }
        int ExpirationYearIndex { get; set; }
        bool HasStoredAddress { get; set; }
        bool IsAccountNumberValid { get; set; }
        bool IsAddressComplete { get; set; }
        bool IsCityComplete { get; }
        bool IsComplete { get; }
        bool IsCountrySelected { get; set; }
        bool IsCvVandCidValid { get; set; }
        bool IsEmailAddressComplete { get; set; }
        bool IsExpiryValid { get; }
        bool IsPaymentCardNameValid { get; set; }
        bool IsPaymentTypeComplete { get; }
        bool IsPaymentTypeSelected { get; set; }
        bool IsPostCodeComplete { get; set; }
        bool IsStoredDefaultPaymentUsed { get; set; }
        bool IsStreetAddressComplete { get; set; }
        string Name { get; set; }
        int PaymentAttempts { get; set; }
        bool ShouldProcessPaymentStatusResult { get; set; }
        string PostalCode { get; set; }
        ICommand ProcessPaymentAction { get; }
        int SelectedCountryIndex { get; set; }
        int SelectedPaymentIndex { get; set; }
        bool ShouldCollectAddressAndContact { get; set; }
        string StoredPaymentKey { get; set; }
        string StreetAddress { get; set; }
        IPaymentPage View { get; set; }

        void AttachListenersToPaymentPicker();
        void AttachListenersToCountryPicker();
        Task PollPaymentStatus();
        void SubscribeToNavigationEvents();
        void AttemptStoredPayment();
        bool CheckCollectAddressAndContact();
        void ClearPaymentFields();
        void UnsubscribeToNavigationEvents();
        void ConstructBookingPaymentModel();
        /// <summary>
        /// The bool result tells the awaiting caller whether the fee lookup succeeded.
        /// </summary>
        Task<bool> FetchPaymentFee();
        void Init();
        /// <summary>
        /// The isPaymentPending argument lets one success handler serve both confirmed and
        /// still-pending payments.
        /// </summary>
        Task OnPaymentSuccess(bool isPaymentPending);
        bool TryStoredPayment();
        void UpdateStoredPaymentInfo(bool useStoredPayment);
        void BindingContextChanged();
    }
}
