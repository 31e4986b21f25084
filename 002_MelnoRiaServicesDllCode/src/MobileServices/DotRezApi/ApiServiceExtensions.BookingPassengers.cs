/*
 * Exposes per-passenger booking operations as extension methods on IApiService, mostly in pairs of
 * a blocking method and an Async method. Each blocking method forwards its arguments to the
 * matching Async method and waits with GetAwaiter().GetResult(). It passes no token, so the
 * default token always applies. Each Async method awaits the matching WithHttpMessagesAsync
 * operation, passing null in the slot just before the cancellation token, and reads Body inside a
 * using block. It returns only that Body, typed as object. No method keeps state; every call goes
 * straight through to the IApiService instance passed as operations.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using System;
using System.Threading;
using System.Threading.Tasks;
using CancellationToken = System.Threading.CancellationToken;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyAddressesPostAsync(this IApiService operations, string passengerKey, PassengerAddressCreateRequest request = default(PassengerAddressCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Awaits the address-create operation with passengerKey and request unchanged and
                // null before the token. ConfigureAwait(false) means the rest of this method does
                // not have to resume on the caller's synchronization context.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyAddressesPostWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read while still inside the using block. Returning from here
                    // disposes the wrapper, so callers get the body object and never the wrapper
                    // itself.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of one address. It calls the Async variant without a token, so the
            /// default token applies and this call cannot be cancelled by the caller.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyGet(this IApiService operations, string passengerKey, string addressKey)
            {
                // GetAwaiter().GetResult() waits for the task. Unlike Task.Result, it rethrows the
                // original exception directly rather than wrapping it in an AggregateException, so
                // callers see the same exception types as with the Async form.
                return operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyGetAsync(passengerKey, addressKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyGetAsync(this IApiService operations, string passengerKey, string addressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both keys travel exactly as given. Nothing here checks them for null or empty
                // values, so any such check belongs to the WithHttpMessagesAsync operation.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyGetWithHttpMessagesAsync(passengerKey, addressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The return type is object, so callers must cast or inspect the body to use
                    // the address data.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking replace of one address. The request defaults to the default of
            /// PassengerAddressEditRequest (null if that type is a class) and is forwarded
            /// unchanged.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPut(this IApiService operations, string passengerKey, string addressKey, PassengerAddressEditRequest request = default(PassengerAddressEditRequest))
            {
                // The arguments go in the order the Async method declares them. Swapping the two
                // string keys would still compile but would address a different resource.
                return operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPutAsync(passengerKey, addressKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPutAsync(this IApiService operations, string passengerKey, string addressKey, PassengerAddressEditRequest request = default(PassengerAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The arguments are followed by null and then the caller's token. The token is the
                // only way to cancel the pending request from outside.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPutWithHttpMessagesAsync(passengerKey, addressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The wrapper is disposed on leaving the block even if the caller never uses
                    // the returned body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking delete of one address, identified only by the two keys. No request body is
            /// sent.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyDelete(this IApiService operations, string passengerKey, string addressKey)
            {
                // Any failure in the Async call, including a failed request, surfaces here as a
                // synchronous exception from GetResult.
                return operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyDeleteAsync(passengerKey, addressKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyDeleteAsync(this IApiService operations, string passengerKey, string addressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // If the awaited call throws, no wrapper is assigned and the using block is never
                // entered. The exception then propagates to the caller unchanged with nothing to
                // dispose.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyDeleteWithHttpMessagesAsync(passengerKey, addressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking partial update of one address. It uses the same PassengerAddressEditRequest
            /// type as the Put form; only the operation it reaches differs.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPatch(this IApiService operations, string passengerKey, string addressKey, PassengerAddressEditRequest request = default(PassengerAddressEditRequest))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPatchAsync(passengerKey, addressKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPatchAsync(this IApiService operations, string passengerKey, string addressKey, PassengerAddressEditRequest request = default(PassengerAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Identical to the Put method for this address path except for calling the Patch
                // operation. The argument order, the null slot and disposal are the same.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPatchWithHttpMessagesAsync(passengerKey, addressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of all baggage for one passenger; passengerKey is the only selector.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyBaggageGet(this IApiService operations, string passengerKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyBaggageGetAsync(passengerKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyBaggageGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // With a single key, the call receives passengerKey, then null, then the token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyBaggageGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of one baggage entry, selected by passengerKey together with
            /// baggageKey.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyBaggageByBaggageKeyGet(this IApiService operations, string passengerKey, string baggageKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyBaggageByBaggageKeyGetAsync(passengerKey, baggageKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyBaggageByBaggageKeyGetAsync(this IApiService operations, string passengerKey, string baggageKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The baggage key follows the passenger key, matching the parameter order of the
                // WithHttpMessagesAsync operation.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyBaggageByBaggageKeyGetWithHttpMessagesAsync(passengerKey, baggageKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of the breakdown for one passenger. Compare the method at the end of
            /// the class, which takes no passenger key.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyBreakdownGet(this IApiService operations, string passengerKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyBreakdownGetAsync(passengerKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyBreakdownGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same single-key pattern as the baggage list: passengerKey, null, token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyBreakdownGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of all travel documents of one passenger.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyDocumentsGet(this IApiService operations, string passengerKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsGetAsync(passengerKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyDocumentsGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The result is whatever Body holds after the call. No filtering or conversion
                // happens in this class.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking create of a travel document. The infant document create below takes the
            /// same TravelDocumentCreateRequest type.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyDocumentsPost(this IApiService operations, string passengerKey, TravelDocumentCreateRequest request = default(TravelDocumentCreateRequest))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsPostAsync(passengerKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyDocumentsPostAsync(this IApiService operations, string passengerKey, TravelDocumentCreateRequest request = default(TravelDocumentCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request object is forwarded as is. If the caller omits it, the default value
                // of TravelDocumentCreateRequest is what gets sent on.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsPostWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of one travel document, addressed by passengerKey and
            /// travelDocumentKey.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyGet(this IApiService operations, string passengerKey, string travelDocumentKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyGetAsync(passengerKey, travelDocumentKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyGetAsync(this IApiService operations, string passengerKey, string travelDocumentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposal still follows the read of Body, because the return sits inside the
                // using block.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyGetWithHttpMessagesAsync(passengerKey, travelDocumentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking replace of one travel document, using TravelDocumentEditRequest. The Patch
            /// form further down takes the same type.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPut(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPutAsync(passengerKey, travelDocumentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPutAsync(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Keys, request, null and token are passed in that fixed order. A new parameter
                // added to the operation would need to be threaded through here and through the
                // blocking wrapper.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPutWithHttpMessagesAsync(passengerKey, travelDocumentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking delete of one travel document, by the two keys only.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyDelete(this IApiService operations, string passengerKey, string travelDocumentKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyDeleteAsync(passengerKey, travelDocumentKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyDeleteAsync(this IApiService operations, string passengerKey, string travelDocumentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The token reaches the operation, so cancelling it can abort the delete before
                // the response is read.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyDeleteWithHttpMessagesAsync(passengerKey, travelDocumentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking partial update of one travel document; it differs from the Put form only in
            /// the target operation.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPatch(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPatchAsync(passengerKey, travelDocumentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPatchAsync(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same shape as the Put call above.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPatchWithHttpMessagesAsync(passengerKey, travelDocumentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of the infant attached to one passenger; only passengerKey selects it.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantGet(this IApiService operations, string passengerKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantGetAsync(passengerKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Single-key call shape: passengerKey, null, token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking Put of infant data using PassengerInfant. The Post form below takes the
            /// same type, while Patch takes DeltaMapperInfant instead.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantPut(this IApiService operations, string passengerKey, PassengerInfant request = default(PassengerInfant))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantPutAsync(passengerKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantPutAsync(this IApiService operations, string passengerKey, PassengerInfant request = default(PassengerInfant), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the PassengerInfant request unchanged; no field of it is read or
                // altered here.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantPutWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking Post of infant data with the same PassengerInfant argument as the Put form.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantPost(this IApiService operations, string passengerKey, PassengerInfant request = default(PassengerInfant))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantPostAsync(passengerKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantPostAsync(this IApiService operations, string passengerKey, PassengerInfant request = default(PassengerInfant), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Matches the Put call except for the operation reached.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantPostWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking delete of the infant for a passenger, with no request body.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantDelete(this IApiService operations, string passengerKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantDeleteAsync(passengerKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantDeleteAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // As with the other deletes, a thrown exception leaves nothing to dispose, and the
                // exception reaches the caller unchanged.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantDeleteWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking partial update of the infant. Unlike Put and Post, it takes a
            /// DeltaMapperInfant request.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantPatch(this IApiService operations, string passengerKey, DeltaMapperInfant request = default(DeltaMapperInfant))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantPatchAsync(passengerKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantPatchAsync(this IApiService operations, string passengerKey, DeltaMapperInfant request = default(DeltaMapperInfant), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The DeltaMapperInfant request is passed through untouched between passengerKey
                // and the null argument.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantPatchWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of the infant's travel documents. The path mirrors the passenger
            /// documents list with an extra infant segment.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsGet(this IApiService operations, string passengerKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsGetAsync(passengerKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same single-key pattern as the passenger documents list.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking create of an infant travel document, using the same
            /// TravelDocumentCreateRequest type as the passenger form.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsPost(this IApiService operations, string passengerKey, TravelDocumentCreateRequest request = default(TravelDocumentCreateRequest))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsPostAsync(passengerKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsPostAsync(this IApiService operations, string passengerKey, TravelDocumentCreateRequest request = default(TravelDocumentCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Request and key are forwarded unchanged, followed by null and the token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsPostWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of one infant travel document, addressed by passengerKey and
            /// travelDocumentKey.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyGet(this IApiService operations, string passengerKey, string travelDocumentKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyGetAsync(passengerKey, travelDocumentKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyGetAsync(this IApiService operations, string passengerKey, string travelDocumentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The two keys keep their declared order, so the document key is never taken as
                // the passenger key.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyGetWithHttpMessagesAsync(passengerKey, travelDocumentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking replace of an infant travel document with TravelDocumentEditRequest.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPut(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPutAsync(passengerKey, travelDocumentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPutAsync(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Mirrors the passenger document Put call, aimed at the infant operation.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPutWithHttpMessagesAsync(passengerKey, travelDocumentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking delete of one infant travel document by its two keys.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyDelete(this IApiService operations, string passengerKey, string travelDocumentKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyDeleteAsync(passengerKey, travelDocumentKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyDeleteAsync(this IApiService operations, string passengerKey, string travelDocumentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Dispose runs only when a wrapper was returned. A thrown exception goes straight
                // to the caller.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyDeleteWithHttpMessagesAsync(passengerKey, travelDocumentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking partial update of an infant travel document, with the same request type as
            /// its Put form.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPatch(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPatchAsync(passengerKey, travelDocumentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPatchAsync(this IApiService operations, string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same argument order as the infant document Put call above.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPatchWithHttpMessagesAsync(passengerKey, travelDocumentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of the seats assigned to one passenger.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeySeatsGet(this IApiService operations, string passengerKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeySeatsGetAsync(passengerKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeySeatsGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Single-key call shape: passengerKey, null, token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeySeatsGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of one seat, selected by passengerKey together with unitKey.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyGet(this IApiService operations, string passengerKey, string unitKey)
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyGetAsync(passengerKey, unitKey).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyGetAsync(this IApiService operations, string passengerKey, string unitKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both keys pass through unchanged before null and the token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyGetWithHttpMessagesAsync(passengerKey, unitKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking seat assignment for a unit, with an optional AddUnitConfig that defaults to
            /// that type's default value.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyPost(this IApiService operations, string passengerKey, string unitKey, AddUnitConfig request = default(AddUnitConfig))
            {
                return operations.ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyPostAsync(passengerKey, unitKey, request).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyPostAsync(this IApiService operations, string passengerKey, string unitKey, AddUnitConfig request = default(AddUnitConfig), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The AddUnitConfig is forwarded as is, placed after the two keys.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyPostWithHttpMessagesAsync(passengerKey, unitKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking seat removal. The waiveFee and ignoreSeatSsrs parameters are nullable and
            /// default to null rather than false, and a null is forwarded as null, so unset is kept
            /// distinct from false.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyDelete(this IApiService operations, string passengerKey, string unitKey, bool? waiveFee = default(bool?), bool? ignoreSeatSsrs = default(bool?))
            {
                // The two optional flags are passed positionally after the keys. Their order must
                // match the Async method, or each value would land in the other's parameter.
                return operations.ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyDeleteAsync(passengerKey, unitKey, waiveFee, ignoreSeatSsrs).GetAwaiter().GetResult();
            }

            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyDeleteAsync(this IApiService operations, string passengerKey, string unitKey, bool? waiveFee = default(bool?), bool? ignoreSeatSsrs = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This is the only call here with scalar options before the null slot: keys,
                // waiveFee, ignoreSeatSsrs, null, token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyDeleteWithHttpMessagesAsync(passengerKey, unitKey, waiveFee, ignoreSeatSsrs, null, cancellationToken).ConfigureAwait(false))
                {
                    // As everywhere in this class, only Body leaves the method, and the wrapper is
                    // disposed on return.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Blocking read of the breakdown for all passengers on the booking. It is the only
            /// method here that takes no key at all.
            /// </summary>
            public static object ApiNskV1BookingPassengersBreakdownGet(this IApiService operations)
            {
                // Because neither arguments nor a token are passed, the Async form runs with its
                // defaults, and GetResult rethrows any failure directly.
                return operations.ApiNskV1BookingPassengersBreakdownGetAsync().GetAwaiter().GetResult();
            }
    }
}
