using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using CancellationToken = System.Threading.CancellationToken;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPassengersBreakdownGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper is disposed when this block exits, but the Body reference
                // is returned first and stays usable. Only the HTTP messages held by the wrapper
                // are released. ConfigureAwait(false) keeps the continuation off the caller's
                // synchronization context. That is what lets the blocking wrappers in this class
                // wait on this task without needing that context to be free.
                using (var _result = await operations.ApiNskV1BookingPassengersBreakdownGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is typed as object, so callers must cast or inspect it themselves. It
                    // can hold whatever the operation deserialized, so no single shape can be
                    // assumed here.
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingPassengersBreakdownByTypeGet(this IApiService operations)
            {
                // This blocks the calling thread until the request finishes.
                // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it
                // in an AggregateException, so callers catch the same exception types as with the
                // async form. Calling it from a UI thread freezes that thread for the whole round
                // trip.
                return operations.ApiNskV1BookingPassengersBreakdownByTypeGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPassengersBreakdownByTypeGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument goes in the slot before the token, so this call supplies
                // nothing extra there. The cancellation token is passed through unchanged, so
                // cancelling it aborts this request.
                using (var _result = await operations.ApiNskV1BookingPassengersBreakdownByTypeGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is returned as object in the same way as the other breakdown
                    // call, so callers must handle the body's shape themselves.
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingPaymentsGet(this IApiService operations)
            {
                // This is a blocking form with no cancellation token. Once started, it cannot be
                // cancelled from the caller's side and runs until the underlying call completes or
                // fails.
                return operations.ApiNskV1BookingPaymentsGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The pattern matches the other wrappers: await with ConfigureAwait(false),
                // dispose the response wrapper, and return only the body. Headers and status are
                // not exposed to callers of this method.
                using (var _result = await operations.ApiNskV1BookingPaymentsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsPost(this IApiService operations, PaymentMethodRequest request = default(PaymentMethodRequest))
            {
                // request defaults to null, so calling this with no argument forwards null
                // unchanged to the underlying operation. This wrapper adds no checks of its own.
                return operations.ApiNskV1BookingPaymentsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsPostAsync(this IApiService operations, PaymentMethodRequest request = default(PaymentMethodRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request object is forwarded as given, with no copy or validation at this
                // layer. Any change the caller makes to it before the task completes is not
                // guarded against here.
                using (var _result = await operations.ApiNskV1BookingPaymentsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentKey'>
            /// </param>
            public static object ApiNskV1BookingPaymentsByPaymentKeyGet(this IApiService operations, string paymentKey)
            {
                // paymentKey has no default, so it must always be supplied. This wrapper does not
                // check it for null or empty before forwarding it.
                return operations.ApiNskV1BookingPaymentsByPaymentKeyGetAsync(paymentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsByPaymentKeyGetAsync(this IApiService operations, string paymentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // paymentKey is passed straight through to the underlying operation. Whatever
                // handling it has for null or malformed keys applies; none is added here.
                using (var _result = await operations.ApiNskV1BookingPaymentsByPaymentKeyGetWithHttpMessagesAsync(paymentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentKey'>
            /// </param>
            public static object ApiNskV1BookingPaymentsByPaymentKeyDelete(this IApiService operations, string paymentKey)
            {
                // This delete blocks until the remote call returns. A failure surfaces as the
                // rethrown exception from the async form, not as a null result.
                return operations.ApiNskV1BookingPaymentsByPaymentKeyDeleteAsync(paymentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsByPaymentKeyDeleteAsync(this IApiService operations, string paymentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The delete result is still returned as the body object. Callers should not
                // assume it is null on success.
                using (var _result = await operations.ApiNskV1BookingPaymentsByPaymentKeyDeleteWithHttpMessagesAsync(paymentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentMethod'>
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='accountNumber'>
            /// </param>
            /// <param name='quotedCurrencyCode'>
            /// </param>
            public static object ApiNskV1BookingPaymentsByPaymentMethodDccGet(this IApiService operations, string paymentMethod, double? amount = default(double?), string accountNumber = default(string), string quotedCurrencyCode = default(string))
            {
                // amount, accountNumber and quotedCurrencyCode are optional and default to null.
                // Only paymentMethod must be given, and all four values are forwarded
                // positionally. Their order here must match the async form exactly, because three
                // of the trailing values are strings and a swap would still compile.
                return operations.ApiNskV1BookingPaymentsByPaymentMethodDccGetAsync(paymentMethod, amount, accountNumber, quotedCurrencyCode).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentMethod'>
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='accountNumber'>
            /// </param>
            /// <param name='quotedCurrencyCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsByPaymentMethodDccGetAsync(this IApiService operations, string paymentMethod, double? amount = default(double?), string accountNumber = default(string), string quotedCurrencyCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // amount is a nullable double. null means no amount was given, which differs from
                // 0.0, so do not replace it with a default number. As a double it can carry binary
                // rounding, for example 0.1 + 0.2 gives 0.30000000000000004.
                using (var _result = await operations.ApiNskV1BookingPaymentsByPaymentMethodDccGetWithHttpMessagesAsync(paymentMethod, amount, accountNumber, quotedCurrencyCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingPaymentsAvailableGet(this IApiService operations)
            {
                // This blocking form takes no arguments beyond the service, so it cannot be
                // cancelled once started.
                return operations.ApiNskV1BookingPaymentsAvailableGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsAvailableGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No parameters are sent other than the null slot and the token. The result
                // depends only on state held by the service side.
                using (var _result = await operations.ApiNskV1BookingPaymentsAvailableGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='recordLocator'>
            /// </param>
            /// <param name='emailAddress'>
            /// </param>
            /// <param name='destination'>
            /// </param>
            /// <param name='origin'>
            /// </param>
            /// <param name='firstName'>
            /// </param>
            /// <param name='lastName'>
            /// </param>
            /// <param name='agentName'>
            /// </param>
            /// <param name='contactCustomerNumber'>
            /// </param>
            /// <param name='creditCardNumber'>
            /// </param>
            /// <param name='customerNumber'>
            /// </param>
            /// <param name='documentDocumentNumber'>
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// </param>
            /// <param name='flightNumber'>
            /// </param>
            /// <param name='osTag'>
            /// </param>
            /// <param name='phoneNumber'>
            /// </param>
            /// <param name='osTagEndDate'>
            /// </param>
            /// <param name='osTagStartDate'>
            /// </param>
            /// <param name='departureDate'>
            /// </param>
            public static object ApiNskV1BookingPaymentsBookingCreditGet(this IApiService operations, string currencyCode = default(string), string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?))
            {
                // This forwards nineteen optional filters positionally to the async form. Sixteen
                // of them are strings, so reordering any two still compiles but silently sends
                // values under the wrong names. Any change to the signature must keep this
                // argument list in step.
                return operations.ApiNskV1BookingPaymentsBookingCreditGetAsync(currencyCode, recordLocator, emailAddress, destination, origin, firstName, lastName, agentName, contactCustomerNumber, creditCardNumber, customerNumber, documentDocumentNumber, documentDocumentTypeCode, flightNumber, osTag, phoneNumber, osTagEndDate, osTagStartDate, departureDate).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='recordLocator'>
            /// </param>
            /// <param name='emailAddress'>
            /// </param>
            /// <param name='destination'>
            /// </param>
            /// <param name='origin'>
            /// </param>
            /// <param name='firstName'>
            /// </param>
            /// <param name='lastName'>
            /// </param>
            /// <param name='agentName'>
            /// </param>
            /// <param name='contactCustomerNumber'>
            /// </param>
            /// <param name='creditCardNumber'>
            /// </param>
            /// <param name='customerNumber'>
            /// </param>
            /// <param name='documentDocumentNumber'>
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// </param>
            /// <param name='flightNumber'>
            /// </param>
            /// <param name='osTag'>
            /// </param>
            /// <param name='phoneNumber'>
            /// </param>
            /// <param name='osTagEndDate'>
            /// </param>
            /// <param name='osTagStartDate'>
            /// </param>
            /// <param name='departureDate'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsBookingCreditGetAsync(this IApiService operations, string currencyCode = default(string), string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The filter arguments follow the same order as in the method signature, and then
                // null and the token. Every filter defaults to null, so a call with none of them
                // set forwards all nulls. The three DateTime? values are forwarded as given, with
                // no time-zone conversion at this layer.
                using (var _result = await operations.ApiNskV1BookingPaymentsBookingCreditGetWithHttpMessagesAsync(currencyCode, recordLocator, emailAddress, destination, origin, firstName, lastName, agentName, contactCustomerNumber, creditCardNumber, customerNumber, documentDocumentNumber, documentDocumentTypeCode, flightNumber, osTag, phoneNumber, osTagEndDate, osTagStartDate, departureDate, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsBookingCreditPost(this IApiService operations, ApplyBookingCreditRequest request = default(ApplyBookingCreditRequest))
            {
                // This blocks on the async form. The optional ApplyBookingCreditRequest defaults
                // to null and is forwarded unchanged.
                return operations.ApiNskV1BookingPaymentsBookingCreditPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsBookingCreditPostAsync(this IApiService operations, ApplyBookingCreditRequest request = default(ApplyBookingCreditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposal of the response wrapper happens after Body is read, so the returned
                // object is not affected by the using block.
                using (var _result = await operations.ApiNskV1BookingPaymentsBookingCreditPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='referenceNumber'>
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='type'>
            /// </param>
            public static object ApiNskV1BookingPaymentsCreditGet(this IApiService operations, string referenceNumber = default(string), string currencyCode = default(string), string type = default(string))
            {
                // All three filters are optional strings forwarded positionally: referenceNumber,
                // then currencyCode, then type. Keep that order in step with the async form.
                return operations.ApiNskV1BookingPaymentsCreditGetAsync(referenceNumber, currencyCode, type).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='referenceNumber'>
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='type'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsCreditGetAsync(this IApiService operations, string referenceNumber = default(string), string currencyCode = default(string), string type = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Nulls are forwarded for any filter left unset. This wrapper does not substitute
                // defaults such as a currency code.
                using (var _result = await operations.ApiNskV1BookingPaymentsCreditGetWithHttpMessagesAsync(referenceNumber, currencyCode, type, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsCreditPost(this IApiService operations, ApplyCreditAccountRequest request = default(ApplyCreditAccountRequest))
            {
                // This blocks on the async form. The ApplyCreditAccountRequest, or null by
                // default, goes through unchanged.
                return operations.ApiNskV1BookingPaymentsCreditPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsCreditPostAsync(this IApiService operations, ApplyCreditAccountRequest request = default(ApplyCreditAccountRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded as given, and the result is returned as an untyped
                // body.
                using (var _result = await operations.ApiNskV1BookingPaymentsCreditPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            public static object ApiNskV1BookingPaymentsCustomerCreditGet(this IApiService operations, string currencyCode = default(string))
            {
                // currencyCode is optional. When omitted, null is forwarded rather than any
                // default currency.
                return operations.ApiNskV1BookingPaymentsCustomerCreditGetAsync(currencyCode).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsCustomerCreditGetAsync(this IApiService operations, string currencyCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same dispose-then-return-body pattern applies. A cancelled token surfaces as
                // an exception from the await, not as a null result.
                using (var _result = await operations.ApiNskV1BookingPaymentsCustomerCreditGetWithHttpMessagesAsync(currencyCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsCustomerCreditPost(this IApiService operations, ApplyCreditRequest request = default(ApplyCreditRequest))
            {
                // This uses ApplyCreditRequest, the same request type as the organization credit
                // post. The two are told apart only by which underlying operation is called.
                return operations.ApiNskV1BookingPaymentsCustomerCreditPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsCustomerCreditPostAsync(this IApiService operations, ApplyCreditRequest request = default(ApplyCreditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded unchanged to the customer credit operation.
                using (var _result = await operations.ApiNskV1BookingPaymentsCustomerCreditPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dccKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsDccByDccKeyPost(this IApiService operations, string dccKey, DccRequestBase request = default(DccRequestBase))
            {
                // dccKey is required, while request is optional and defaults to null. Both are
                // forwarded in that order.
                return operations.ApiNskV1BookingPaymentsDccByDccKeyPostAsync(dccKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dccKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsDccByDccKeyPostAsync(this IApiService operations, string dccKey, DccRequestBase request = default(DccRequestBase), CancellationToken cancellationToken = default(CancellationToken))
            {
                // dccKey comes before request in the call, matching the signature. Swapping the
                // order would fail to compile because the types differ.
                using (var _result = await operations.ApiNskV1BookingPaymentsDccByDccKeyPostWithHttpMessagesAsync(dccKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='feeCode'>
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='collectedCurrencyCode'>
            /// </param>
            public static object ApiNskV1BookingPaymentsFeesByFeeCodeGet(this IApiService operations, string feeCode, double? amount = default(double?), string currencyCode = default(string), string collectedCurrencyCode = default(string))
            {
                // feeCode is required. amount, currencyCode and collectedCurrencyCode are
                // optional. currencyCode and collectedCurrencyCode are both strings, so swapping
                // them still compiles but sends the wrong values.
                return operations.ApiNskV1BookingPaymentsFeesByFeeCodeGetAsync(feeCode, amount, currencyCode, collectedCurrencyCode).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='feeCode'>
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='collectedCurrencyCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsFeesByFeeCodeGetAsync(this IApiService operations, string feeCode, double? amount = default(double?), string currencyCode = default(string), string collectedCurrencyCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // amount stays null when it is not given, so no amount is forwarded as a value. A
                // zero amount, by contrast, is a real value and is forwarded as 0.
                using (var _result = await operations.ApiNskV1BookingPaymentsFeesByFeeCodeGetWithHttpMessagesAsync(feeCode, amount, currencyCode, collectedCurrencyCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsMccByCurrencyCodePost(this IApiService operations, string currencyCode, PaymentMethodRequest request = default(PaymentMethodRequest))
            {
                // currencyCode is required here, unlike in the credit lookups, and is forwarded
                // before the request.
                return operations.ApiNskV1BookingPaymentsMccByCurrencyCodePostAsync(currencyCode, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsMccByCurrencyCodePostAsync(this IApiService operations, string currencyCode, PaymentMethodRequest request = default(PaymentMethodRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This reuses PaymentMethodRequest, the same type as the plain payments post. The
                // currency code travels as a separate argument, not inside the request.
                using (var _result = await operations.ApiNskV1BookingPaymentsMccByCurrencyCodePostWithHttpMessagesAsync(currencyCode, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='storedPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsMccByCurrencyCodeStoredPaymentByStoredPaymentKeyPost(this IApiService operations, string currencyCode, string storedPaymentKey, PaymentRequest request = default(PaymentRequest))
            {
                // currencyCode and storedPaymentKey are both required strings, forwarded in that
                // order. Swapping them would still compile.
                return operations.ApiNskV1BookingPaymentsMccByCurrencyCodeStoredPaymentByStoredPaymentKeyPostAsync(currencyCode, storedPaymentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='storedPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsMccByCurrencyCodeStoredPaymentByStoredPaymentKeyPostAsync(this IApiService operations, string currencyCode, string storedPaymentKey, PaymentRequest request = default(PaymentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The argument order is currencyCode, storedPaymentKey, request, then null and the
                // token. It must match the underlying operation positionally.
                using (var _result = await operations.ApiNskV1BookingPaymentsMccByCurrencyCodeStoredPaymentByStoredPaymentKeyPostWithHttpMessagesAsync(currencyCode, storedPaymentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            public static object ApiNskV1BookingPaymentsOrganizationCreditGet(this IApiService operations, string currencyCode = default(string))
            {
                // currencyCode is optional here, and null is forwarded when it is omitted.
                return operations.ApiNskV1BookingPaymentsOrganizationCreditGetAsync(currencyCode).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsOrganizationCreditGetAsync(this IApiService operations, string currencyCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same wrapper pattern applies. The body is returned as object and the HTTP
                // messages are disposed.
                using (var _result = await operations.ApiNskV1BookingPaymentsOrganizationCreditGetWithHttpMessagesAsync(currencyCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsOrganizationCreditPost(this IApiService operations, ApplyCreditRequest request = default(ApplyCreditRequest))
            {
                // This shares the ApplyCreditRequest type with the customer credit post.
                return operations.ApiNskV1BookingPaymentsOrganizationCreditPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsOrganizationCreditPostAsync(this IApiService operations, ApplyCreditRequest request = default(ApplyCreditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded unchanged to the organization credit operation.
                using (var _result = await operations.ApiNskV1BookingPaymentsOrganizationCreditPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingPaymentsRefundsGet(this IApiService operations)
            {
                // This blocking form takes no arguments and cannot be cancelled.
                return operations.ApiNskV1BookingPaymentsRefundsGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsRefundsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the null slot and the token are sent, so the result depends on service-side
                // state alone.
                using (var _result = await operations.ApiNskV1BookingPaymentsRefundsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsRefundsPost(this IApiService operations, PaymentRefundRequest request = default(PaymentRefundRequest))
            {
                // The PaymentRefundRequest defaults to null and is forwarded as given.
                return operations.ApiNskV1BookingPaymentsRefundsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsRefundsPostAsync(this IApiService operations, PaymentRefundRequest request = default(PaymentRefundRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A failed refund call surfaces as the exception rethrown from this await, not as
                // a returned value.
                using (var _result = await operations.ApiNskV1BookingPaymentsRefundsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='storedPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsStoredPaymentByStoredPaymentKeyPost(this IApiService operations, string storedPaymentKey, PaymentRequest request = default(PaymentRequest))
            {
                // storedPaymentKey is required, and request is optional.
                return operations.ApiNskV1BookingPaymentsStoredPaymentByStoredPaymentKeyPostAsync(storedPaymentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='storedPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsStoredPaymentByStoredPaymentKeyPostAsync(this IApiService operations, string storedPaymentKey, PaymentRequest request = default(PaymentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // storedPaymentKey is forwarded before request, matching the signature order.
                using (var _result = await operations.ApiNskV1BookingPaymentsStoredPaymentByStoredPaymentKeyPostWithHttpMessagesAsync(storedPaymentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsThreeDSecurePost(this IApiService operations, ThreeDSecurePaymentMethodRequest request = default(ThreeDSecurePaymentMethodRequest))
            {
                // This blocks on the async form. Any further step the returned body calls for is
                // left to the caller.
                return operations.ApiNskV1BookingPaymentsThreeDSecurePostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsThreeDSecurePostAsync(this IApiService operations, ThreeDSecurePaymentMethodRequest request = default(ThreeDSecurePaymentMethodRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The ThreeDSecurePaymentMethodRequest is forwarded unchanged, and the body comes
                // back untyped.
                using (var _result = await operations.ApiNskV1BookingPaymentsThreeDSecurePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='referenceCode'>
            /// </param>
            /// <param name='overrideRestrictions'>
            /// </param>
            public static object ApiNskV1BookingPaymentsVoucherGet(this IApiService operations, string referenceCode = default(string), bool? overrideRestrictions = default(bool?))
            {
                // overrideRestrictions is a nullable bool. null means unset, which differs from
                // false, and that distinction is kept when it is forwarded.
                return operations.ApiNskV1BookingPaymentsVoucherGetAsync(referenceCode, overrideRestrictions).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='referenceCode'>
            /// </param>
            /// <param name='overrideRestrictions'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsVoucherGetAsync(this IApiService operations, string referenceCode = default(string), bool? overrideRestrictions = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // referenceCode and overrideRestrictions are forwarded positionally, each left
                // null when not given.
                using (var _result = await operations.ApiNskV1BookingPaymentsVoucherGetWithHttpMessagesAsync(referenceCode, overrideRestrictions, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPaymentsVoucherPost(this IApiService operations, VoucherPaymentRequest request = default(VoucherPaymentRequest))
            {
                // The VoucherPaymentRequest defaults to null and is forwarded as given.
                return operations.ApiNskV1BookingPaymentsVoucherPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPaymentsVoucherPostAsync(this IApiService operations, VoucherPaymentRequest request = default(VoucherPaymentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same dispose-then-return-body pattern applies to the voucher payment.
                using (var _result = await operations.ApiNskV1BookingPaymentsVoucherPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPointOfSalePut(this IApiService operations, BookingPointOfSale request = default(BookingPointOfSale))
            {
                // This is the PUT form. It shares the BookingPointOfSale type with the PATCH form,
                // so only the method chosen decides which operation runs.
                return operations.ApiNskV1BookingPointOfSalePutAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPointOfSalePutAsync(this IApiService operations, BookingPointOfSale request = default(BookingPointOfSale), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded unchanged to the PUT operation.
                using (var _result = await operations.ApiNskV1BookingPointOfSalePutWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPointOfSalePatch(this IApiService operations, BookingPointOfSale request = default(BookingPointOfSale))
            {
                // This is the PATCH form, using the same request type as the PUT above.
                return operations.ApiNskV1BookingPointOfSalePatchAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPointOfSalePatchAsync(this IApiService operations, BookingPointOfSale request = default(BookingPointOfSale), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded unchanged to the PATCH operation.
                using (var _result = await operations.ApiNskV1BookingPointOfSalePatchWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPromotionPut(this IApiService operations, PromotionRequest request = default(PromotionRequest))
            {
                // This is the PUT form for promotions. It shares PromotionRequest with the POST
                // form, and the two differ only in the operation called.
                return operations.ApiNskV1BookingPromotionPutAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPromotionPutAsync(this IApiService operations, PromotionRequest request = default(PromotionRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded unchanged to the promotion PUT operation.
                using (var _result = await operations.ApiNskV1BookingPromotionPutWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingPromotionPost(this IApiService operations, PromotionRequest request = default(PromotionRequest))
            {
                // This is the POST form, with the same request type as the PUT form.
                return operations.ApiNskV1BookingPromotionPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPromotionPostAsync(this IApiService operations, PromotionRequest request = default(PromotionRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded unchanged to the promotion POST operation.
                using (var _result = await operations.ApiNskV1BookingPromotionPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingPromotionDelete(this IApiService operations)
            {
                // This delete takes no arguments, so it acts only on whatever state the service
                // holds.
                return operations.ApiNskV1BookingPromotionDeleteAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingPromotionDeleteAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the null slot and the token are sent, and the body is returned untyped.
                using (var _result = await operations.ApiNskV1BookingPromotionDeleteWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingQueuePost(this IApiService operations, BookingQueueRequest request = default(BookingQueueRequest))
            {
                // The BookingQueueRequest defaults to null and is forwarded as given.
                return operations.ApiNskV1BookingQueuePostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingQueuePostAsync(this IApiService operations, BookingQueueRequest request = default(BookingQueueRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This follows the same await, dispose and return-body pattern as every other
                // wrapper in this class.
                using (var _result = await operations.ApiNskV1BookingQueuePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

    }
}
