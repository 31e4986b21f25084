/*
 * Submits the current booking payment and builds the external-payment payload it sends.
 * SubmitPayment takes the payment model, picks an endpoint and payload by payment method type,
 * posts it through the base service, validates the reply and returns a Result. The inherited
 * IsRunning flag is shared by every call on the instance and blocks a second submit until the
 * first one finishes. The payload builder copies the quoted amount, currency and payment fields,
 * and treats stored payments differently.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    ///     Payment Extension Service/
    /// </summary>
    public class GoPaymentService : global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.PaymentService
    {
        /// <summary>
        /// A failure from ValidateResponse is handed back unchanged, and a body-read failure is
        /// mapped through GetFirstError; only a fully read reply gives DidSucceed true.
        /// </summary>
        public override async Task<Result> SubmitPayment(bool IsStoredPayment = false)
        {
            // A call made while another submit is running posts nothing and returns a failed result,
            // so callers cannot mistake it for a completed payment.
            if (!IsRunning)
            {
                // The flag is set before the first await, so a call that arrives during the post
                // sees it; the finally block clears it on every exit, including thrown exceptions.
                IsRunning = true;
                try
                {
                Payment bookingPaymentModel = GetBookingPaymentModel();
                string paymentRequestUri = string.Empty;
                object content = new object();

                var isStoredPayment = IsStoredPayment;

                switch (bookingPaymentModel.PaymentMethodType)
                {
                    case global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.
                        PaymentMethodType.ExternalAccount:
                        if (isStoredPayment)
                        {
                            // A stored ExternalAccount payment posts to the stored-payment URL
                            // with the model's Key appended to it.
                            paymentRequestUri = Urls.BookingStoredPayment + bookingPaymentModel.Key;
                        }
                        else
                        {
                            paymentRequestUri = Urls.BookingExternalPayment;
                        }

                        content = BuildBookingExternalPaymentPayload(bookingPaymentModel, isStoredPayment);

                        break;

                    case PaymentMethodType.PrePaid:
                        paymentRequestUri = Urls.BookingExternalPayment;
                        // PrePaid always passes false, so the method code and every field, ACCTNO
                        // included, are sent.
                        content = BuildBookingExternalPaymentPayload(bookingPaymentModel, false);
                        break;

                    case PaymentMethodType.AgencyAccount:
                        break;

                    case PaymentMethodType.CustomerAccount:
                        break;

                    case PaymentMethodType.Voucher:
                        break;
                }

                Result<HttpResponseMessage> response =
                    await PostRequest(paymentRequestUri, true, content, false, false);

                Result paymentResult = await ValidateResponse(response,false);

                if (paymentResult.DidSucceed == false)
                {
                    IsRunning = false;
                    return paymentResult;
                }

                try
                {
                    // The text read here is discarded; only whether reading throws matters.
                    await response.ResponseObject.Content.ReadAsStringAsync();
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    IsRunning = false;
                    return await GetFirstError(response.ResponseObject);
                }

                IsRunning = false;
                return new Result {DidSucceed = true};
                }
                finally
                {
                    IsRunning = false;
                }
            }

            return new Result {DidSucceed = false};
        }

        /// <summary>
        /// The installment count is fixed at one, and the amount and currency come from the quoted
        /// values on the model.
        /// </summary>
        public override ExternalPaymentPayload BuildBookingExternalPaymentPayload(Payment bookingPaymentModel, bool isStoredPayment = false)
        {
            try
            {
                ExternalPaymentPayload paymentPayload = new ExternalPaymentPayload();

                // The method code is sent only for non-stored payments.
                if (!isStoredPayment)
                    paymentPayload.PaymentMethodCode = bookingPaymentModel.PaymentMethodCode;

                paymentPayload.Installments = 1;

                paymentPayload.Amount = bookingPaymentModel.QuotedAmount;
                paymentPayload.CurrencyCode = bookingPaymentModel.QuotedCurrencyCode;

                // When two fields share a name, the first one wins: fields A=1 then A=2 leave A=1
                // in the payload.
                foreach (var paymentField in bookingPaymentModel.PaymentFields)
                {
                    if (isStoredPayment)
                    {
                        // Stored payments also drop the field named ACCTNO, so that value is never
                        // copied into the payload.
                        if (!paymentPayload.PaymentFields.ContainsKey(paymentField.FieldName) &&
                            paymentField.FieldName != "ACCTNO")
                        {
                            paymentPayload.PaymentFields.Add(paymentField.FieldName, paymentField.FieldValue);
                        }
                    }
                    else
                    {
                        if (!paymentPayload.PaymentFields.ContainsKey(paymentField.FieldName))
                        {
                            paymentPayload.PaymentFields.Add(paymentField.FieldName, paymentField.FieldValue);
                        }
                    }
                }
                return paymentPayload;
            }
            catch (Exception ex)
            {
                // The exception is reported and then rethrown with its stack intact, so
                // SubmitPayment's caller still sees it.
                GoAppCenter.Instance.SendException(ex);
                throw;
            }
        }
    }
}
