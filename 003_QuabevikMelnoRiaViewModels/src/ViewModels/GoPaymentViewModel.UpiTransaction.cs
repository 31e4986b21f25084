/*
 * Adds a stored card for the member and runs the UPI payment flow for the current booking, showing
 * the results on the payment hub page. AddStoredFOP checks the form, saves the card through
 * UserManager, then asks the resource service whether the saved card is a duplicate. For UPI,
 * UPIPaymentInitial registers the payment and stores the transaction id in the shared
 * GoResourceManager.GoInstance.UPIPaymentData. UPITransaction then opens the UPI app and polls the
 * status every 15 seconds until IsUPICompleted is set. On a success status the MID is stored in
 * that shared data before UpdatePaymentStatus reads it as the auth code.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Web;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Constants = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : PaymentViewModel
    {
        /// <summary>
        /// The page as the payment hub, whose payment options and actions are shown and hidden here.
        /// </summary>
        private IGoPaymentPage PaymentHubPage => View as IGoPaymentPage;
     
        /// <summary>
        /// Async void, so callers cannot await it. IsBusy stays true from here until validation
        /// fails or the save call returns.
        /// </summary>
        public async void AddStoredFOP()
        {
            IsBusy = true;
            // A failed check shows the view model's own ErrorMessage and stops before any network
            // call.
            if (!ValidateViewModel())
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = ErrorMessage,
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = "Error"
                });
                IsBusy = false;
                return;
            }
             // The expiry date is set and the stored-payment item is updated, in that order,
             // before the add call reads the update item.
             this.SetExpDate();
            this.UpdateMemberStoredPayment();
            var persional = UserManager.Instance.StoredPaymentUpdateItem;

            // Busy is cleared right after the await, so both the failure and success paths below
            // release it.
            Result result = await UserManager.Instance.AddMemberStoredPayment();
            IsBusy = false;
            if (!result.DidSucceed)
            {
                // Only this exact server text switches the page to the retry and booking actions.
                // Any other failure just shows the error message.
                if (result?.ResponseObject?.ToString() == "Card already exist")
                {
                    // Visibility changes are posted to the main thread because they touch page
                    // controls.
                    Device.BeginInvokeOnMainThread(()=> {
                        /** Hide current controls, and payment options and show payment action buttons. */
                        PaymentHubPage.SubContainer.IsVisible = PaymentHubPage.PaymentText.IsVisible = PaymentHubPage.PaymentOptions.IsVisible = PaymentHubPage.PaymentButtons.IsVisible = PaymentHubPage.MakePayment.IsVisible = false;
                        PaymentHubPage.PaymentActions.IsVisible = PaymentHubPage.RetryPayment.IsVisible = PaymentHubPage.BookingPayment.IsVisible = true;
                        PaymentHubPage.ContinueBtn.IsVisible = false;
                    });
                }
                else
                Device.BeginInvokeOnMainThread(() => ToastManager.Instance.ShowToast(new Toast
                {
                    Description = result.ErrorMessage,
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Error
                }));
                // On failure no duplicate check is made.
                return;
            }

            //Card saved. Make a request for dupe card
            var cardId = UserManager.Instance.Profile.Person.FormsOfPayment.Items.LastOrDefault().Key;
            // Takes the key of the last form of payment in the profile, on the basis that the new
            // card was appended at the end.
            var dupeCard =  await _goResourceService.CheckForDuplicateCards(cardId);
            // A null response or a false flag leaves the list unchanged.
            if (dupeCard?.ResponseObject != null && dupeCard.ResponseObject.hasDuplicateCard)
            {
                //Has dupe. Card was already saved. Remove it.
                UserManager.Instance.Profile.Person.FormsOfPayment.Items.Remove(UserManager.Instance.Profile.Person.FormsOfPayment.Items.LastOrDefault());
            }
        }
        #region UPI Transaction

        #region Poll Status
        /// <summary>
        /// Opens the UPI app from the intent URI, then polls the payment status on a 15-second
        /// timer. Each terminal status sets IsUPICompleted and drives the page. Pending or failed
        /// requests leave the timer running.
        /// </summary>
        public async void UPITransaction(string IntentUri, string appType)
        {
            try
            {
                Uri uri = new Uri(IntentUri);
                await Launcher.OpenAsync(uri);

                // Guard captured by the timer and task closures, so a tick does not start a second
                // status request while one is still running.
                bool IsApiCalled = false;

                // The callback's return value decides whether the timer repeats. For example, if
                // the tick at 15 s sees pending and the tick at 30 s sees success, the 30 s tick
                // has already returned true before the task sets IsUPICompleted. The 45 s tick
                // then skips the call and returns false, stopping the timer.
                Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                {
                    if (!IsApiCalled && !IsUPICompleted)
                    {
                        IsApiCalled = true;
                        // The status request runs off the UI thread. Page changes below are
                        // therefore posted back with BeginInvokeOnMainThread.
                        Task.Run(async () =>
                        {
                            var result = await _goResourceService.GetUpiPaymentStatus(TransactionID);
                            if (result?.DidSucceed == true)
                            {
                                if (result?.ResponseObject is UPIPaymentStatusResponse paymentStatus)
                                {
                                    // The status is lower-cased, so "Success", "SUCCESS" and
                                    // "success" all match.
                                    if (paymentStatus.status?.ToLower() == "success")
                                    {
                                        // Stored before UpdatePaymentStatus, which sends this MID
                                        // as the auth code.
                                        GoResourceManager.GoInstance.UPIPaymentData.MID = paymentStatus.mihpayid;
                                        // Set before the update await so later ticks stop polling
                                        // even while the update is in flight.
                                        IsUPICompleted = true;
                                        bool IsPaymentSuccess = await UpdatePaymentStatus(true);

                                        // The final status is recorded whether or not the server
                                        // accepted the update.
                                        FinalUPIStatusDB(TransactionID);
                                        if (IsPaymentSuccess)
                                            Device.BeginInvokeOnMainThread(async () =>
                                            {
                                                // Only when the manual update succeeded does the
                                                // flow continue to poll the booking payment status.
                                                await PollPaymentStatus();
                                            });
                                        else
                                        {
                                            ToastManager.Instance.ShowToast(new Toast
                                            {
                                                Title = "Payment Error",
                                                Description = "UPI Payment error. Please retry the payment",
                                                Type = Plugin.Toasts.ToastNotificationType.Error
                                            });
                                            IsUPICompleted = true;
                                            Device.BeginInvokeOnMainThread(() => PaymentHubPage.PaymentActionButtons());
                                        }
                                    }
                                    else if (paymentStatus.status?.ToLower() == "failure")
                                    {
                                        ToastManager.Instance.ShowToast(new Toast
                                        {
                                            Title = "Payment Failed",
                                            Description = "UPI Payment Failed. Please retry the payment",
                                            Type = Plugin.Toasts.ToastNotificationType.Error
                                        });
                                        IsUPICompleted = true;
                                        await UpdatePaymentStatus(false);
                                        FinalUPIStatusDB(TransactionID);
                                        Device.BeginInvokeOnMainThread(() => PaymentHubPage.PollingTimeout());
                                    }
                                    else if (paymentStatus.status?.ToLower() == "Not Found".ToLower())
                                    {
                                        ToastManager.Instance.ShowToast(new Toast
                                        {
                                            Title = "Payment Error",
                                            Description = "UPI Payment error. Please retry the payment",
                                            Type = Plugin.Toasts.ToastNotificationType.Error
                                        });
                                        IsUPICompleted = true;
                                        Device.BeginInvokeOnMainThread(() => PaymentHubPage.RemoveFullScreenLoader());
                                    }
                                    else //pending
                                    {
                                        // Any other status counts as pending. Clearing the guard
                                        // lets the next tick query again.
                                        IsApiCalled = false;
                                    }
                                }
                            }
                            else
                            {   //No repsonse
                                // A failed or null result is retried on the next tick in the same
                                // way.
                                IsApiCalled = false;
                            }
                        });
                    }
                    return !IsUPICompleted;
                });

            }
            catch (Exception)
            {
                // Re-enables the UI through the messaging centre. This handler covers failures in
                // building the URI, launching the app or starting the timer. Code inside the
                // background task is not covered by it.
                MessagingCenter.Send<object>(this, Constants.EnableUIMessageKey);
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = "Payment Error",
                    Description = "UPI Payment error. Please retry the payment",
                    Type = Plugin.Toasts.ToastNotificationType.Error
                });
            }
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Registers the UPI payment for the current booking. Returns Success with the transaction
        /// id stored, Timeout on a network problem, or Failed in every other case, including
        /// exceptions.
        /// </summary>
        async Task<UPIPaymentApiStatus> UPIPaymentInitial()
        {
            try
            {
                var paymentInitialRequest = new UPIpaymentInitialRequest
                {
                    amount = CompletingCost.ToString(),
                    deviceName = (Device.RuntimePlatform == Device.Android) ? "Android" : "iOS",
                    email = Email,
                    firstName = FirstName,
                    lastName = LastName,
                    vpa = UPIPayment,
                    mobileNumber = Phone
                };

                // A blank or whitespace address is sent as an empty string.
                var IPAddress = DependencyService.Get<IIPAddressManager>().GetIPAddress();
                paymentInitialRequest.ipAddress = (!string.IsNullOrEmpty(IPAddress) && !string.IsNullOrWhiteSpace(IPAddress)) ? IPAddress : string.Empty;

                var recordLocator = BookingManager.Instance.BookingDetail?.RecordLocator ?? string.Empty;
                // Uses the first payment whose status is Booked or Paid.
                var paymentId = BookingManager.Instance.Payments?.items?
                .FirstOrDefault(x => x.Status == PaymentStatus.Booked || x.Status == PaymentStatus.Paid)
                ?.Key ?? string.Empty;
                
                // Without both a record locator and a payment id, no request is sent.
                if (string.IsNullOrEmpty(recordLocator) || string.IsNullOrEmpty(paymentId)) return UPIPaymentApiStatus.Failed;

                var result = await _goResourceService.UPIPaymentInitial(paymentInitialRequest, paymentId, recordLocator);
                if (result?.DidSucceed == true)
                {
                    if (result?.ResponseObject is UPIPaymentInitialResponse response)
                    {
                        // A response with isSuccess false falls through to Failed.
                        if(response.isSuccess)
                        {
                            // The id is kept in the shared payment data and also shown as
                            // "Transaction ID: " followed by the id.
                            GoResourceManager.GoInstance.UPIPaymentData.TransactionID = response?.data ?? string.Empty;
                            var tempID = "Transaction ID: " + $"{ GoResourceManager.GoInstance.UPIPaymentData.TransactionID}";
                            TransactionIDTxt = tempID;
                            return UPIPaymentApiStatus.Success;
                        }
                    } 
                }

                //Timeout. No internet or something
                else if (result != null && !result.DidSucceed && result.IsNetworkProblem)
                {
                    return UPIPaymentApiStatus.Timeout;
                }
            }
            catch (Exception e)
            {
                // Exceptions are sent to GoAppCenter and reported as Failed.
                GoAppCenter.Instance.SendException(e);
            }

            return UPIPaymentApiStatus.Failed;
        }

        /// <summary>
        /// Sends the manual payment update for the current booking. PaymentType is passed straight
        /// to the service. The UPI poll passes true on success and false on failure. Returns false
        /// on a null, failed or thrown result.
        /// </summary>
        async Task<bool> UpdatePaymentStatus(bool PaymentType)
        {
            try
            {
                var requestBody = new ManualPaymentUpdateModel();
                var recordLocator = BookingManager.Instance.BookingDetail?.RecordLocator ?? string.Empty;
                // Picked the same way as in UPIPaymentInitial, so both calls refer to the same
                // payment.
                var paymentId = BookingManager.Instance.Payments?.items?
                .FirstOrDefault(x => x.Status == PaymentStatus.Booked || x.Status == PaymentStatus.Paid)
                ?.Key ?? string.Empty;
                var amount = CompletingCost;
                // Falls back to the price summary's booking currency when the origin station has
                // no currency code. It may still be null.
                var currency = BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode ?? BookingManager.Instance?.PriceSummary?.BookingCurrency;
                // The numeric record locator, or an empty string, is passed through GoHelper and
                // the result is sent as a string booking id.
                var encodedBookingId = GoHelper.DecodeBookingIdFromKey(BookingManager.Instance.BookingDetail?.NumericRecordLocator ?? String.Empty);
                var bookingId = encodedBookingId.ToString();
                requestBody = new ManualPaymentUpdateModel()
                {
                   paymentId = paymentId,
                   recordLocator = recordLocator,
                   amount = amount,
                   currency = currency,
                   authCode = GoResourceManager.GoInstance.UPIPaymentData.MID ?? string.Empty,
                   bookingId = bookingId
                };
                var result = await _goResourceService.ManualPaymentUpdate(requestBody, PaymentType);

                // A null result counts as not succeeded.
                if (result?.DidSucceed ?? false)
                {
                    return true;
                }

                else return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
        }

        #endregion
        #endregion

        bool isNightTrain;
        /// <summary>
        /// Raises a property change on every set, even when the value is unchanged.
        /// </summary>
        public bool IsNightTrain
        {
            get => isNightTrain;
            set { isNightTrain = value; OnPropertyChanged(); }
        }


    }
}
