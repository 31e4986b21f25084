/*
 * Talks to the booking payment endpoints: it fetches the fee for the chosen payment method, lists
 * the available methods, checks or saves the primary booking contact, submits a payment and
 * requests refunds. Each network method reads its inputs from the shared BookingManager.Instance
 * state and hands the parsed replies to PaymentServiceHelper. All of them share the inherited
 * IsRunning flag, which blocks a second call while one is still running. A blocked call returns at
 * once without touching the network. Callers must fill BookingManager (price summary, payment
 * method, contact, booking payment) before the matching call.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class PaymentService : NetworkService, IPaymentService
    {
        private static IPaymentService _instance;
        /// <summary>
        /// The implementation is looked up through DependencyService on first access and then
        /// cached in the static field, so later accesses return that same object.
        /// </summary>
        public static IPaymentService Instance => _instance ?? (_instance = DependencyService.Get<IPaymentService>());

        /// <summary>
        /// Asks the server for the fee on the chosen payment method, priced against the booking's
        /// balance due, and stores the parsed fee through PaymentServiceHelper. If another call
        /// holds the flag, this one returns success without asking the server.
        /// </summary>
        public virtual async Task<Result> GetPaymentTypeFee()
        {
            if (!IsRunning)
            {
                IsRunning = true;

                UriQueryCollection queryCollection = new UriQueryCollection();
                // The request amount sent is the whole balance due, so the fee is quoted against
                // what is left to pay, not against the full price.
                queryCollection.Add(Constants.RequestAmount, BookingManager.Instance.PriceSummary.BalanceDue);
                // A null FeeCode leaves the URL ending in a bare slash, because the
                // null-conditional call adds an empty string.
                string url = Urls.Fees + "/" + BookingManager.Instance.PaymentMethod.FeeCode?.ToString();
                var response = await GetRequest(url, true, queryCollection, false);
                // Network failures are passed back as they are, before the status code is checked.
                if (response.IsNetworkProblem)
                {
                    IsRunning = false;
                    return response.ToResult();
                }

                if (response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
                {
                    try
                    {
                        var contentString = await response.ResponseObject.Content.ReadAsStringAsync();
                        // The parsed fee is loaded into shared state by a static helper call, so
                        // nothing comes back here and success only means that parsing did not
                        // throw.
                        PaymentServiceHelper.ParseAndLoadFee(JObject.Parse(contentString));
                    }
                    catch (Exception ex)
                    {
                        Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
                        IsRunning = false;
                        // A body that can't be read or parsed is reported through the server's
                        // first error on the same response. The exception itself goes only to
                        // telemetry.
                        return await GetFirstError(response.ResponseObject);
                    }

                    IsRunning = false;
                    return new Result { DidSucceed = true };
                }

                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }

            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Fetches the payment methods the booking can use and loads them through a new
        /// PaymentServiceHelper instance. ValidateResponse deals with network and HTTP failures
        /// before the body is read.
        /// </summary>
        public virtual async Task<Result> RetrievePaymentMethods()
        {
            if (!IsRunning)
            {
                IsRunning = true;
                var response = await GetRequest(Urls.PaymentAvailableGet, true, null, false);
                Result validationResponse = await ValidateResponse(response, false);

                if (!validationResponse.DidSucceed)
                {
                    IsRunning = false;
                    return validationResponse;
                }

                try
                {
                    var contentString = await response.ResponseObject.Content.ReadAsStringAsync();
                    PaymentServiceHelper paymentServiceHelper = new PaymentServiceHelper();
                    // The flag is cleared before parsing, so another call can start while this one
                    // is still loading the methods.
                    IsRunning = false;
                    paymentServiceHelper.ParseAndLoadPaymentMethods(JObject.Parse(contentString));
                    return new Result { DidSucceed = true };
                }
                catch (Exception ex)
                {
                    Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
                    IsRunning = false;
                    // A parse failure comes back as a fixed localized message instead of a server
                    // error.
                    return new Result { DidSucceed = false, ErrorMessage = AppResources.InvalidParseOfPaymentMethods };
                }
            }
            else
            {
                // Unlike the other calls, a concurrent call here is reported as failure; the flag
                // stays with the running call.
                return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToGetPaymentMethods };
            }
        }

        #region PostRequest

        /// <summary>
        /// Succeeds when the GET on the primary contact passes ValidateResponse. The response body
        /// is never read, so only the status code counts.
        /// </summary>
        public virtual async Task<Result> VerifyPrimaryContactExists()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            var response = await GetRequest(Urls.BookingContactsPrimary,
                                            true,
                                            null,
                                            false);
            // The flag is cleared before the response is validated, which lets a new call start
            // while this one is still being checked.
            IsRunning = false;

            Result validationResponse = await ValidateResponse(response, false);

            if (!validationResponse.DidSucceed)
            {
                return validationResponse;
            }

            return new Result
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// Sends the BookingManager contact as the primary booking contact. With updateExisting it
        /// uses PATCH to change a saved contact, otherwise POST to create one.
        /// </summary>
        public virtual async Task<Result> SubmitBookingContact(bool updateExisting = false)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            // If no contact is set, the payload is null and goes out as it is.
            var payload = BookingManager.Instance.BookingContact
                                ?.ConvertToPayload();

            Result<HttpResponseMessage> response = null;

            if (updateExisting)
            {
                response = await PatchRequest(Urls.BookingContactsPrimary,
                                              true,
                                              payload,
                                              true,
                                              false);
            }
            else
            {
                response = await PostRequest(Urls.BookingContactsPrimary,
                                             true,
                                             payload,
                                             true,
                                             false);
            }

            IsRunning = false;
            var validationResposne = await ValidateResponse(response, false);

            if (!validationResposne.DidSucceed)
            {
                return validationResposne;
            }

            return new Result
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// Posts the current booking payment to the endpoint that fits its method type. For a
        /// stored payment the payment key is appended to the URL.
        /// </summary>
        public virtual async Task<Result> SubmitPayment(bool IsStoredPayment = false)
        {
            if (!IsRunning)
            {
                IsRunning = true;

                var bookingPaymentModel = GetBookingPaymentModel();

                string url = string.Empty;
                var payload = new object();
                var boolIsStoredPayment = IsStoredPayment;
                switch (bookingPaymentModel.PaymentMethodType)
                {
                    case PaymentMethodType.ExternalAccount:
                        {
                            if (boolIsStoredPayment)
                            {
                                // A stored payment goes to a per-key URL, and its payload carries
                                // only the allowed member fields and no method code (see
                                // BuildBookingExternalPaymentPayload).
                                url = Urls.BookingStoredPayment + bookingPaymentModel.Key;
                            }
                            else
                            {
                                url = Urls.BookingExternalPayment;
                            }

                            payload = BuildBookingExternalPaymentPayload(bookingPaymentModel, boolIsStoredPayment);
                            break;
                        }
                        
                    case PaymentMethodType.PrePaid:
                        {
                            url = Urls.BookingExternalPayment;
                            // Prepaid always uses the non-stored payload and the external
                            // endpoint, whatever the IsStoredPayment argument says.
                            payload = BuildBookingExternalPaymentPayload(bookingPaymentModel, false);
                            break;
                        }
                        
                    // These types set neither the URL nor the payload, so the post below goes out
                    // with the empty URL and the empty object.
                    case PaymentMethodType.AgencyAccount:
                        break;

                    case PaymentMethodType.CustomerAccount:
                        break;

                    case PaymentMethodType.Voucher:
                        break;
                }

                var response = await PostRequest(url, true, payload, false, false);
                Result validationReponse = await ValidateResponse(response, false);

                if (!validationReponse.DidSucceed)
                {
                    IsRunning = false;
                    return validationReponse;
                }

                try
                {
                    // The body is read only to make sure it can be read. Its content is thrown
                    // away, and a read failure is reported through GetFirstError.
                    await response.ResponseObject.Content.ReadAsStringAsync();
                }
                catch (Exception ex)
                {
                    Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
                    IsRunning = false;
                    return await GetFirstError(response.ResponseObject);
                }

                IsRunning = false;
                return new Result { DidSucceed = true };
            }

            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Builds the external payment payload from the booking payment: one installment, the
        /// quoted amount and currency, and the payment fields. Any exception is sent to telemetry
        /// and then thrown again to the caller.
        /// </summary>
        public virtual ExternalPaymentPayload BuildBookingExternalPaymentPayload(Payment bookingPaymentModel, bool isStoredPayment = false)
        {
            try
            {
                var payload = new ExternalPaymentPayload();

                // A stored payment leaves out the method code, because the stored payment key in
                // the URL already names the method.
                if (!isStoredPayment)
                {
                    payload.PaymentMethodCode = bookingPaymentModel.PaymentMethodCode;
                }

                payload.Installments = 1;
                payload.Amount = bookingPaymentModel.QuotedAmount;
                payload.CurrencyCode = bookingPaymentModel.QuotedCurrencyCode;

                // If two fields share a name, the first one wins. For example, fields A=1 then A=2
                // give a payload with only A=1. For stored payments, fields not named in
                // RequiredMemberPaymentFields are dropped.
                foreach (var field in bookingPaymentModel.PaymentFields)
                {
                    if (isStoredPayment)
                    {
                        if (Constants.RequiredMemberPaymentFields.Contains(field.FieldName) &&
                            !payload.PaymentFields.ContainsKey(field.FieldName))
                        {
                            payload.PaymentFields.Add(field.FieldName,
                                                      field.FieldValue);
                        }
                    }
                    else if (!payload.PaymentFields.ContainsKey(field.FieldName))
                    {
                        payload.PaymentFields.Add(field.FieldName,
                                                  field.FieldValue);
                    }
                }

                return payload;
            }
            catch (Exception ex)
            {
                Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
                throw;
            }
            
        }

        /// <summary>
        /// Virtual hook that returns the payment model SubmitPayment sends. By default it is the
        /// booking payment held in BookingManager.
        /// </summary>
        public virtual Payment GetBookingPaymentModel()
        {
            return BookingManager.Instance.BookingPayment;
        }

        #endregion PostRequest

        /// <summary>
        /// Posts a refund request and passes on the validation result. Unlike the other calls here,
        /// the flag stays set until validation has finished.
        /// </summary>
        public virtual async Task<Result> RefundBookingPayment(MobileServices.DotRezApi.Models.PaymentRefundRequest paymentRefundPayload)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            var response = await PostRequest(Urls.BookingPaymentsRefunds,
                                             true,
                                             paymentRefundPayload,
                                             true,
                                             false);

            Result validationResponse = await ValidateResponse(response, false);

            IsRunning = false;

            if (!validationResponse.DidSucceed)
            {
                return validationResponse;
            }

            return new Result { DidSucceed = true };
        }
    }
}
