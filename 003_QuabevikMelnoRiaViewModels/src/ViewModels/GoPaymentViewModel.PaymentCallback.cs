/*
 * Finishes the booking flow after a payment. One method runs once the gateway reports a completed
 * or pending payment, and the other polls the booking's payment attachments until the gateway
 * reaches a usable state. OnPaymentSuccessCallback reloads the in-state booking, updates the
 * member journey and promo tracking, and sends analytics. When ActionType is "LZ" it also sends a
 * finish-payment request, and last it pushes a new itinerary page modally.
 * PollGatewayTransactionStatus checks every three seconds and builds a PaymentRedirectViewModel
 * from the newest payment's detail fields.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views;
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : PaymentViewModel
    {
        public async Task OnPaymentSuccessCallback(bool isPaymentPending = false)
        {
            // The booking is reloaded first so that BookingDetail, RecordLocator and PaymentStatus
            // read below reflect the state after payment.
            await BookingService.Instance.RetrieveInStateBooking();

            AddBookingComment();

            if (UserManager.Instance.IsLoggedIn)
            {
                // Only the first check-in journey is kept; if the detail or its journeys are
                // missing this becomes null and the record-locator step is skipped.
                UserManager.Instance.RecentlyInteractedMemberJourney =
                    BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey;

                if (UserManager.Instance.RecentlyInteractedMemberJourney != null &&
                    BookingManager.Instance.BookingDetail != null)
                {
                    UserManager.Instance.RecentlyInteractedMemberJourney.RecordLocator =
                        BookingManager.Instance.BookingDetail.RecordLocator;
                }
            }

            // The navigation message carries the pending flag, so receivers can tell a pending
            // payment from a completed one.
            MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Itinerary",
                                             isPaymentPending);

            if (!isPaymentPending) {
                // Revenue is posted only for payments that are not pending.
                PostFirebaseRevenueUpdate();
            }
            // The promo is marked "CANCELLED" when payment is pending and "CONFIRMED" otherwise;
            // the account number and record locator are attached before the update call.
            if (GoBinPromoManager.Instance?.IsCardRestrictedPromo==true){
                if(GoBinPromoManager.Instance?.TrackPromoId!=null)
                {
                    GoBinPromoManager.Instance.TrackPromo.accountNumber = AccountNumber;
                    GoBinPromoManager.Instance.TrackPromo.recordLocator = BookingManager.Instance.BookingDetail.RecordLocator;
                    GoBinPromoManager.Instance.TrackPromo.status = isPaymentPending ? "CANCELLED" : "CONFIRMED";
                    GoBinPromoManager.Instance.updateTrackPromo();
                }
            }
            if (isPaymentPending)
            {
                // The currency comes from the origin station, falling back to the price summary's
                // booking currency.
                string currencyCode = BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode ?? BookingManager.Instance?.PriceSummary?.BookingCurrency;
                // The trip type is "Twoway" or "Oneway", and the return date is null for one-way
                // trips. The amount is the quoted value of the last payment item, formatted to two
                // decimals, e.g. 1234.5 becomes "1234.50".
                SendNetCoreAnalyticsPaymentFailure
                    (BookingManager.Instance.Booking.IsRoundTrip ? "Twoway" : "Oneway",
                     BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode,
                     BookingManager.Instance?.Booking?.SelectedDestinationStation?.IATACode,
                     BookingManager.Instance?.Booking?.DepartureDate.Date,
                     BookingManager.Instance.Booking.IsRoundTrip ? BookingManager.Instance.Booking.ReturnDate.Date : (DateTime?)null,
                     BookingManager.Instance.BookingDetail.RecordLocator,
                     currencyCode,
                     BookingManager.Instance?.Payments?.items?.LastOrDefault()?.Amounts?.Quoted.ToString("0.00"),
                     BookingManager.Instance.BookingDetail.PaymentStatus.ToString());
            }
            // Promo state is cleared only after the tracking update above has read it.
            GoBinPromoManager.Instance.Clear();

            GoResourceManager.GoInstance.UpdateBooking = true;
            // The FinishPayment object is reused if it exists, then filled with the eligibility
            // id, the device IP and the PNR. Errors are reported rather than rethrown, so
            // navigation still happens.
            if (ActionType == "LZ")
            {
                try
                {
                    if (GoResourceManager.GoInstance.FinishPayment == null)
                        GoResourceManager.GoInstance.FinishPayment = new FinishPayment();
                    GoResourceManager.GoInstance.FinishPayment.eligibilityResponseId = GoResourceManager.GoInstance.LazyPayOTP.eligibilityResponseId;
                    GoResourceManager.GoInstance.FinishPayment.location = DependencyService.Get<IIPAddressManager>().GetIPAddress();
                    GoResourceManager.GoInstance.FinishPayment.pnr = BookingManager.Instance.BookingDetail.RecordLocator;
                    await _goResourceService.FinishPayment(GoResourceManager.GoInstance.FinishPayment);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            // NewInstance yields a fresh page, so the pending flag set here does not leak into an
            // earlier itinerary page.
            var itineraryPage = DependencyService.Get<IItineraryPage>(DependencyFetchTarget.NewInstance);
            itineraryPage.IsPaymentPending = isPaymentPending;
            try
            {
                // The modal push is queued on the main thread and not awaited, so IsBusy below can
                // be cleared before the page appears.
                Device.BeginInvokeOnMainThread(
                                               () => {
                                                   if (itineraryPage != null)
                                                       Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync((Page)itineraryPage);
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }

        /// <summary>
        /// In validation mode the result counts as final once a redirect URL is present; otherwise
        /// it is final once the status leaves Pending and Received.
        /// </summary>
        private async Task<PaymentRedirectViewModel> PollGatewayTransactionStatus(bool forValidation)
        {
            bool isFinalState = false;
            var status = new PaymentRedirectViewModel();
            var attempt = 0;
            ShouldProcessPaymentStatusResult = true;
            IsBusy = true;
            while (true)
            {
                try
                {
                    // The delay runs before every request, including the first one.
                    await Task.Delay(3000); // 3 seconds delay

                    var result = await BookingService.Instance.GetPaymentAttachments();
                    var attachments = result.ResponseObject?.Content;
                    string strResult = await attachments.ReadAsStringAsync();
                    var parsedJson = JObject.Parse(strResult);

                    // Each node is indexed directly, so a missing part of the path throws; the
                    // catch below counts that as a failed attempt and polling continues.
                    var bookingCommitStatus = parsedJson["data"]["booking2"]["bookingCommitStatus"].ToObject<bool>();//data.booking2.bookingCommitStatus;
                    // Payments are sorted by createdDate ascending and the last one is taken as
                    // the newest.
                    var latestBookingPayment = (parsedJson["data"]["booking"]["booking"]["payments"] as JArray).OrderBy(payment => payment["createdDate"]).LastOrDefault();
                    var paymentSatus = latestBookingPayment["status"].ToObject<PaymentStatus>();
                    /*if present then else it will be empty,
                           attachments can be used to get the reference*/

                    var paymentFields = latestBookingPayment["details"]["fields"].ToDictionary(p => (string)p["key"], p => (string)p["value"]);
                    // The action type is optional, but the HTTP method and redirect URL are
                    // indexed directly, so a missing key throws and that attempt is lost.
                    string paymentActionType = paymentFields.ContainsKey("MISATRO$ACTIONTYPE") ? paymentFields["MISATRO$ACTIONTYPE"] : "";
                    string paymentHttpMethod = paymentFields["MISATRO$HTTPMETHOD"];
                    string sRedirectURL = paymentFields["MISATRO$REDIRECTURL"];

                    // These are the fields the payment method matching ActionType already defines;
                    // if no method matches, nothing is excluded on this basis.
                    var paymentMethodFields = BookingManager.Instance.PaymentFactoryModel?.PaymentMethods
                                                            ?.FirstOrDefault(m => m.PaymentMethodCode == ActionType)?.PaymentMethodFields;
                    var paymentAttachmentKeyValues = new Dictionary<string, string>();
                    // Only gateway-specific fields are passed on: keys containing "misatro" in
                    // any case are dropped, as are keys the chosen payment method already defines.
                    foreach (var field in paymentFields)
                    {
                        if (!field.Key.ToLower().Contains("misatro"))
                        {
                            if (paymentMethodFields?.ContainsKey(field.Key) != true)
                                paymentAttachmentKeyValues.Add(field.Key, field.Value);
                        }
                    }


                    status = new PaymentRedirectViewModel()
                    {
                        PaymentStatus = paymentSatus,
                        ActionType = paymentActionType,
                        HttpMethod = paymentHttpMethod,
                        RedirectUrl = sRedirectURL,
                        PaymentFields = paymentAttachmentKeyValues
                    };
                    // Both states are rebuilt on every successful attempt, so the status from the
                    // last good response is what gets returned.
                    if (forValidation)
                        isFinalState = !string.IsNullOrEmpty(status.RedirectUrl);
                    else
                        isFinalState = paymentSatus != PaymentStatus.Pending && paymentSatus != PaymentStatus.Received;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
                finally
                {
                    // The check runs before the increment, so attempt is 8 on the ninth pass and
                    // forces an exit. That caps polling at nine requests, about 27 seconds of
                    // delay.
                    if (attempt > 7)
                        isFinalState = true;
                    attempt++;
                }

                if (isFinalState)
                    break;
            }

            IsBusy = false;
            // If every attempt failed, this is the empty PaymentRedirectViewModel created at the
            // start. If a later attempt throws, the values from the previous good attempt are
            // kept.
            return status;
        }
    }
}
