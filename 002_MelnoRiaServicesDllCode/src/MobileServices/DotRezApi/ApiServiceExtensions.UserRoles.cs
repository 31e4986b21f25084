using System;
using System.Threading;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using Microsoft.Rest;
using CancellationToken = System.Threading.CancellationToken;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi {
    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Request model for creating a person preference.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonPreferencesPostAsync(this IApiService operations, PersonPreferenceCreateRequest request = default(PersonPreferenceCreateRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // Returns only the deserialized body, so status code and headers are not available
                // to the caller. The null passes no custom headers. The using block disposes the
                // response wrapper after Body is read; the returned object stays usable because it
                // is already deserialized. ConfigureAwait(false) lets the continuation run without
                // the captured context, so the blocking wrappers here can wait on this task from a
                // UI thread without needing that thread back.
                using (var _result = await operations.ApiNskV1UserPersonPreferencesPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            public static object ApiNskV1UserPersonPreferencesByPersonPreferenceKeyGet(this IApiService operations, string personPreferenceKey)
            {
                // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
                // rethrows the original exception rather than an AggregateException, so callers
                // catch the same types as with the awaitable form. No cancellation token can be
                // passed, so the wait ends only when the request completes or fails.
                return operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyGetAsync(personPreferenceKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyGetAsync(this IApiService operations, string personPreferenceKey, CancellationToken cancellationToken = default(CancellationToken)){
                // The key goes to the underlying call as given, with no check here for null or
                // empty. The result is typed object, so callers must cast or inspect it to reach
                // the preference data.
                using (var _result = await operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyGetWithHttpMessagesAsync(personPreferenceKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPut(this IApiService operations, string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest))
            {
                // Blocking form of the PUT. A null request is the default and is passed through
                // unchanged, so whether an empty body is accepted depends on the underlying call
                // and the server.
                return operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPutAsync(personPreferenceKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPutAsync(this IApiService operations, string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // Same pattern as the other calls: no custom headers, and the response wrapper is
                // disposed once Body has been taken.
                using (var _result = await operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPutWithHttpMessagesAsync(personPreferenceKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            public static object ApiNskV1UserPersonPreferencesByPersonPreferenceKeyDelete(this IApiService operations, string personPreferenceKey)
            {
                // Blocks until the delete completes. The returned object is whatever body the
                // service sends back, which may be null for a delete.
                return operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyDeleteAsync(personPreferenceKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyDeleteAsync(this IApiService operations, string personPreferenceKey, CancellationToken cancellationToken = default(CancellationToken)){
                // Only Body is returned, so a caller cannot tell from the return value alone which
                // success status the server used.
                using (var _result = await operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyDeleteWithHttpMessagesAsync(personPreferenceKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPatch(this IApiService operations, string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest))
            {
                // Uses the same PersonPreferenceEditRequest type as the PUT form, so the two
                // differ only in the HTTP method the underlying call sends.
                return operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPatchAsync(personPreferenceKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personPreferenceKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPatchAsync(this IApiService operations, string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The request defaults to null and is forwarded as is. The underlying call decides
                // how a null body is serialized or rejected.
                using (var _result = await operations.ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPatchWithHttpMessagesAsync(personPreferenceKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonProgramsGet(this IApiService operations)
            {
                // Takes no key, so it lists programs for whichever user the underlying client is
                // authenticated as.
                return operations.ApiNskV1UserPersonProgramsGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonProgramsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken)){
                // Passes null for custom headers, so only the headers the client itself adds are
                // sent.
                using (var _result = await operations.ApiNskV1UserPersonProgramsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonProgramsPost(this IApiService operations, PersonCustomerProgramCreateRequest request = default(PersonCustomerProgramCreateRequest))
            {
                // Blocking form of program creation. Calling it on a UI thread freezes that thread
                // until the service answers.
                return operations.ApiNskV1UserPersonProgramsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonProgramsPostAsync(this IApiService operations, PersonCustomerProgramCreateRequest request = default(PersonCustomerProgramCreateRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The disposed wrapper also owns the HTTP response; callers receive only the body
                // already deserialized into an object.
                using (var _result = await operations.ApiNskV1UserPersonProgramsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            public static object ApiNskV1UserPersonProgramsByPersonProgramKeyGet(this IApiService operations, string personProgramKey)
            {
                // Waits synchronously. Exceptions from the request, including those raised for
                // failed responses by the underlying call, surface here unwrapped.
                return operations.ApiNskV1UserPersonProgramsByPersonProgramKeyGetAsync(personProgramKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonProgramsByPersonProgramKeyGetAsync(this IApiService operations, string personProgramKey, CancellationToken cancellationToken = default(CancellationToken)){
                // The program key is passed straight through; it is not trimmed, checked or
                // encoded here.
                using (var _result = await operations.ApiNskV1UserPersonProgramsByPersonProgramKeyGetWithHttpMessagesAsync(personProgramKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonProgramsByPersonProgramKeyPut(this IApiService operations, string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest))
            {
                // Blocking PUT with PersonCustomerProgramEditRequest, the same type the PATCH form
                // takes.
                return operations.ApiNskV1UserPersonProgramsByPersonProgramKeyPutAsync(personProgramKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonProgramsByPersonProgramKeyPutAsync(this IApiService operations, string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The cancellation token reaches the underlying call, so cancelling it stops
                // waiting for the update but may not undo a change the server already applied.
                using (var _result = await operations.ApiNskV1UserPersonProgramsByPersonProgramKeyPutWithHttpMessagesAsync(personProgramKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            public static object ApiNskV1UserPersonProgramsByPersonProgramKeyDelete(this IApiService operations, string personProgramKey)
            {
                // Blocking delete with no way to cancel, because the wrapper calls the async form
                // with its default token.
                return operations.ApiNskV1UserPersonProgramsByPersonProgramKeyDeleteAsync(personProgramKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonProgramsByPersonProgramKeyDeleteAsync(this IApiService operations, string personProgramKey, CancellationToken cancellationToken = default(CancellationToken)){
                // Returns the body of the delete response; this may be null when the service sends
                // no content.
                using (var _result = await operations.ApiNskV1UserPersonProgramsByPersonProgramKeyDeleteWithHttpMessagesAsync(personProgramKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonProgramsByPersonProgramKeyPatch(this IApiService operations, string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest))
            {
                // Blocking PATCH; the request object is forwarded unchanged, including null when
                // it is left out.
                return operations.ApiNskV1UserPersonProgramsByPersonProgramKeyPatchAsync(personProgramKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personProgramKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonProgramsByPersonProgramKeyPatchAsync(this IApiService operations, string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // PATCH uses the same request type as PUT, so which fields are applied depends on
                // the server, not on anything here.
                using (var _result = await operations.ApiNskV1UserPersonProgramsByPersonProgramKeyPatchWithHttpMessagesAsync(personProgramKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonStoredPaymentsGet(this IApiService operations)
            {
                // Lists stored payments for the current user. It blocks until the call completes.
                return operations.ApiNskV1UserPersonStoredPaymentsGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonStoredPaymentsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken)){
                // Result is object; callers must cast it to the stored payment model they expect.
                using (var _result = await operations.ApiNskV1UserPersonStoredPaymentsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonStoredPaymentsPost(this IApiService operations, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest))
            {
                // Blocking form of storing a payment. PersonStoredPaymentRequest is sent as given,
                // with no checks in this wrapper.
                return operations.ApiNskV1UserPersonStoredPaymentsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonStoredPaymentsPostAsync(this IApiService operations, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The response wrapper is disposed before the method returns. Only the
                // deserialized body outlives this block.
                using (var _result = await operations.ApiNskV1UserPersonStoredPaymentsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            public static object ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyGet(this IApiService operations, string personStoredPaymentKey)
            {
                // Blocking fetch of one stored payment by key. A null key is passed on to the
                // underlying call.
                return operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyGetAsync(personStoredPaymentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyGetAsync(this IApiService operations, string personStoredPaymentKey, CancellationToken cancellationToken = default(CancellationToken)){
                // The key is forwarded as is. Any validation happens in the underlying call.
                using (var _result = await operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyGetWithHttpMessagesAsync(personStoredPaymentKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPut(this IApiService operations, string personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest))
            {
                // PUT here takes DeltaMapperPersonStoredPaymentUpdateRequest, unlike the other
                // groups, which use plain edit or request types for PUT. It is also the type the
                // PATCH form takes.
                return operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPutAsync(personStoredPaymentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPutAsync(this IApiService operations, string personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // Forwards the token so the awaitable form can be cancelled; the blocking form
                // above cannot.
                using (var _result = await operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPutWithHttpMessagesAsync(personStoredPaymentKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            public static object ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyDelete(this IApiService operations, string personStoredPaymentKey)
            {
                // Blocking delete of a stored payment by key.
                return operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyDeleteAsync(personStoredPaymentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyDeleteAsync(this IApiService operations, string personStoredPaymentKey, CancellationToken cancellationToken = default(CancellationToken)){
                // Returns only the body; status and headers are dropped when the wrapper is
                // disposed.
                using (var _result = await operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyDeleteWithHttpMessagesAsync(personStoredPaymentKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPatch(this IApiService operations, string personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest))
            {
                // Blocking PATCH using the same delta request type as the PUT form.
                return operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPatchAsync(personStoredPaymentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personStoredPaymentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPatchAsync(this IApiService operations, string personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // Same request type as the PUT call. The difference is only the HTTP method the
                // underlying call uses.
                using (var _result = await operations.ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPatchWithHttpMessagesAsync(personStoredPaymentKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonTravelDocumentsGet(this IApiService operations)
            {
                // Lists travel documents for the authenticated user and blocks until they arrive.
                return operations.ApiNskV1UserPersonTravelDocumentsGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonTravelDocumentsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken)){
                // No custom headers; the body is returned as an untyped object.
                using (var _result = await operations.ApiNskV1UserPersonTravelDocumentsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonTravelDocumentsPost(this IApiService operations, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest))
            {
                // Blocking creation of a travel document from PersonTravelDocumentRequest.
                return operations.ApiNskV1UserPersonTravelDocumentsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonTravelDocumentsPostAsync(this IApiService operations, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The same PersonTravelDocumentRequest type is used for create, PUT and PATCH in
                // this group.
                using (var _result = await operations.ApiNskV1UserPersonTravelDocumentsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            public static object ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyGet(this IApiService operations, string personTravelDocumentKey)
            {
                // Blocking fetch of one travel document by its key.
                return operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyGetAsync(personTravelDocumentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyGetAsync(this IApiService operations, string personTravelDocumentKey, CancellationToken cancellationToken = default(CancellationToken)){
                // The key is not checked here. A null or empty value reaches the underlying call
                // unchanged.
                using (var _result = await operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyGetWithHttpMessagesAsync(personTravelDocumentKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPut(this IApiService operations, string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest))
            {
                // Blocking PUT that reuses the create request type.
                return operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPutAsync(personTravelDocumentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPutAsync(this IApiService operations, string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The response wrapper is disposed once Body has been read.
                using (var _result = await operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPutWithHttpMessagesAsync(personTravelDocumentKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            public static object ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyDelete(this IApiService operations, string personTravelDocumentKey)
            {
                // Blocking delete of a travel document. It cannot be cancelled from this form.
                return operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyDeleteAsync(personTravelDocumentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyDeleteAsync(this IApiService operations, string personTravelDocumentKey, CancellationToken cancellationToken = default(CancellationToken)){
                // The body of a delete response may be null; callers should not assume an object
                // comes back.
                using (var _result = await operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyDeleteWithHttpMessagesAsync(personTravelDocumentKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPatch(this IApiService operations, string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest))
            {
                // Blocking PATCH with the same request type as create and PUT.
                return operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPatchAsync(personTravelDocumentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personTravelDocumentKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPatchAsync(this IApiService operations, string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // Forwards the token; cancelling stops the wait but cannot recall a request
                // already processed.
                using (var _result = await operations.ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPatchWithHttpMessagesAsync(personTravelDocumentKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserRolesGet(this IApiService operations)
            {
                // Lists the current user's roles and blocks until the call returns.
                return operations.ApiNskV1UserRolesGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserRolesGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken)){
                // The result is untyped; callers cast it to the role model.
                using (var _result = await operations.ApiNskV1UserRolesGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserRolesPost(this IApiService operations, UserRoleCreateRequest request = default(UserRoleCreateRequest))
            {
                // Blocking role creation from UserRoleCreateRequest.
                return operations.ApiNskV1UserRolesPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserRolesPostAsync(this IApiService operations, UserRoleCreateRequest request = default(UserRoleCreateRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // Only the deserialized body is returned to the caller.
                using (var _result = await operations.ApiNskV1UserRolesPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            public static object ApiNskV1UserRolesByUserRoleKeyGet(this IApiService operations, string userRoleKey)
            {
                // Blocking fetch of a single role by key.
                return operations.ApiNskV1UserRolesByUserRoleKeyGetAsync(userRoleKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserRolesByUserRoleKeyGetAsync(this IApiService operations, string userRoleKey, CancellationToken cancellationToken = default(CancellationToken)){
                // The role key is passed through unchanged.
                using (var _result = await operations.ApiNskV1UserRolesByUserRoleKeyGetWithHttpMessagesAsync(userRoleKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserRolesByUserRoleKeyPut(this IApiService operations, string userRoleKey, UserRoleEditRequest request = default(UserRoleEditRequest))
            {
                // Blocking PUT with UserRoleEditRequest. PATCH for roles takes a different type,
                // DeltaMapperUserRolePatchRequest.
                return operations.ApiNskV1UserRolesByUserRoleKeyPutAsync(userRoleKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserRolesByUserRoleKeyPutAsync(this IApiService operations, string userRoleKey, UserRoleEditRequest request = default(UserRoleEditRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The response is disposed after Body is taken.
                using (var _result = await operations.ApiNskV1UserRolesByUserRoleKeyPutWithHttpMessagesAsync(userRoleKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            public static object ApiNskV1UserRolesByUserRoleKeyDelete(this IApiService operations, string userRoleKey)
            {
                // Blocking delete of a role by key.
                return operations.ApiNskV1UserRolesByUserRoleKeyDeleteAsync(userRoleKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserRolesByUserRoleKeyDeleteAsync(this IApiService operations, string userRoleKey, CancellationToken cancellationToken = default(CancellationToken)){
                // Returns the delete response body, which may be null.
                using (var _result = await operations.ApiNskV1UserRolesByUserRoleKeyDeleteWithHttpMessagesAsync(userRoleKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UserRolesByUserRoleKeyPatch(this IApiService operations, string userRoleKey, DeltaMapperUserRolePatchRequest request = default(DeltaMapperUserRolePatchRequest))
            {
                // Blocking PATCH. Unlike PUT, it takes DeltaMapperUserRolePatchRequest.
                return operations.ApiNskV1UserRolesByUserRoleKeyPatchAsync(userRoleKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userRoleKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserRolesByUserRoleKeyPatchAsync(this IApiService operations, string userRoleKey, DeltaMapperUserRolePatchRequest request = default(DeltaMapperUserRolePatchRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // Forwards the delta request and token as given.
                using (var _result = await operations.ApiNskV1UserRolesByUserRoleKeyPatchWithHttpMessagesAsync(userRoleKey, request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UsersGet(this IApiService operations, string organizationCode = default(string), string locationGroupCode = default(string), string domainCode = default(string), string username = default(string), string usernameMatching = default(string), string firstName = default(string), string firstNameMatching = default(string), string lastName = default(string), string roleCode = default(string), string status = default(string), int? returnCount = default(int?), string lastUserKey = default(string))
            {
                // Every filter is optional and defaults to null. Arguments are passed by position
                // in the same order as the async form, so reordering parameters in either
                // signature silently mixes up the filters. returnCount and lastUserKey are
                // forwarded unchanged; their names suggest paging, but this wrapper does nothing
                // with them.
                return operations.ApiNskV1UsersGetAsync(organizationCode, locationGroupCode, domainCode, username, usernameMatching, firstName, firstNameMatching, lastName, roleCode, status, returnCount, lastUserKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersGetAsync(this IApiService operations, string organizationCode = default(string), string locationGroupCode = default(string), string domainCode = default(string), string username = default(string), string usernameMatching = default(string), string firstName = default(string), string firstNameMatching = default(string), string lastName = default(string), string roleCode = default(string), string status = default(string), int? returnCount = default(int?), string lastUserKey = default(string), CancellationToken cancellationToken = default(CancellationToken)){
                // The same twelve filters go on by position to the underlying call, followed by
                // null headers and the token. Keep this order in step with both signatures.
                using (var _result = await operations.ApiNskV1UsersGetWithHttpMessagesAsync(organizationCode, locationGroupCode, domainCode, username, usernameMatching, firstName, firstNameMatching, lastName, roleCode, status, returnCount, lastUserKey, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1UsersPost(this IApiService operations, UserCreateRequest request = default(UserCreateRequest))
            {
                // Blocking user creation from UserCreateRequest.
                return operations.ApiNskV1UsersPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersPostAsync(this IApiService operations, UserCreateRequest request = default(UserCreateRequest), CancellationToken cancellationToken = default(CancellationToken)){
                // The wrapper is disposed once the created user's body has been read.
                using (var _result = await operations.ApiNskV1UsersPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false)) {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// </param>
            public static object ApiNskV1UsersByUserKeyGet(this IApiService operations, string userKey)
            {
                // Blocking fetch of one user by key. Exceptions surface unwrapped through
                // GetResult.
                return operations.ApiNskV1UsersByUserKeyGetAsync(userKey).GetAwaiter().GetResult();
            }
    }
}
