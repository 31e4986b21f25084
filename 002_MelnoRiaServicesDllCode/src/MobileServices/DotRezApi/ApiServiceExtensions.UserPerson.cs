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
            public static object ApiNskV1UserPersonAddressesByPersonAddressKeyPatch(this IApiService operations, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest))
            {
                // This call blocks the calling thread until the request finishes.
                // GetAwaiter().GetResult() rethrows the first exception itself rather than
                // wrapping it in an AggregateException, so callers catch the same exception types
                // as with the async form. It passes no cancellation token, so once started it
                // cannot be cancelled and runs until the service answers or the HTTP client gives
                // up.
                return operations.ApiNskV1UserPersonAddressesByPersonAddressKeyPatchAsync(personAddressKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonAddressesByPersonAddressKeyPatchAsync(this IApiService operations, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) lets the rest of this method run without returning to the
                // caller's synchronization context. That matters because the synchronous wrapper
                // above blocks on this task. Resuming on a blocked UI thread could stall the app.
                // Keep ConfigureAwait(false) on every await in these helpers.
                using (var _result = await operations.ApiNskV1UserPersonAddressesByPersonAddressKeyPatchWithHttpMessagesAsync(personAddressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read inside the using block, before the response object is disposed.
                    // Only this deserialized object goes back to the caller. Status code, headers
                    // and raw content are not returned, so callers that need them must call the
                    // WithHttpMessages method directly.
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAliasesGet(this IApiService operations)
            {
                // This blocks the caller while the alias list is fetched. Calling it from a UI
                // thread freezes the app for the whole round trip. Prefer the async form there.
                return operations.ApiNskV1UserPersonAliasesGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonAliasesGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the cancellation token reaches the service call, and custom headers are
                // null. The request carries no key or body, so it has nothing to validate here.
                using (var _result = await operations.ApiNskV1UserPersonAliasesGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is typed as object, so the caller must inspect or cast it to the
                    // model it expects. This wrapper does no type check.
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAliasesPost(this IApiService operations, PersonAliasRequest request = default(PersonAliasRequest))
            {
                // The request defaults to null, so callers may omit it. It is passed on as is, and
                // this wrapper applies no validation.
                return operations.ApiNskV1UserPersonAliasesPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonAliasesPostAsync(this IApiService operations, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same PersonAliasRequest type is used for create, replace and patch, so a
                // change to that model affects all three calls.
                using (var _result = await operations.ApiNskV1UserPersonAliasesPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAliasesByPersonAliasKeyGet(this IApiService operations, string personAliasKey)
            {
                // The key is passed through without a null or empty check. Any such check happens
                // further down, not here.
                return operations.ApiNskV1UserPersonAliasesByPersonAliasKeyGetAsync(personAliasKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonAliasesByPersonAliasKeyGetAsync(this IApiService operations, string personAliasKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key goes to the service exactly as given. Trimming or encoding is not done
                // in this method.
                using (var _result = await operations.ApiNskV1UserPersonAliasesByPersonAliasKeyGetWithHttpMessagesAsync(personAliasKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAliasesByPersonAliasKeyPut(this IApiService operations, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest))
            {
                // Put replaces the alias named by the key. This synchronous form blocks until the
                // service replies and offers no way to cancel.
                return operations.ApiNskV1UserPersonAliasesByPersonAliasKeyPutAsync(personAliasKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonAliasesByPersonAliasKeyPutAsync(this IApiService operations, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is optional here too. With the default null, whatever the service
                // call does with a missing body applies unchanged.
                using (var _result = await operations.ApiNskV1UserPersonAliasesByPersonAliasKeyPutWithHttpMessagesAsync(personAliasKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAliasesByPersonAliasKeyDelete(this IApiService operations, string personAliasKey)
            {
                // Delete takes only the key and sends no body. The returned object is whatever the
                // service put in the response body.
                return operations.ApiNskV1UserPersonAliasesByPersonAliasKeyDeleteAsync(personAliasKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonAliasesByPersonAliasKeyDeleteAsync(this IApiService operations, string personAliasKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposing the response in the using block releases the HTTP resources even for
                // delete calls whose body is ignored by the caller.
                using (var _result = await operations.ApiNskV1UserPersonAliasesByPersonAliasKeyDeleteWithHttpMessagesAsync(personAliasKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAliasesByPersonAliasKeyPatch(this IApiService operations, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest))
            {
                // Patch uses the same request type as Put. The wrapper does not distinguish fields
                // left unset from fields meant to be cleared.
                return operations.ApiNskV1UserPersonAliasesByPersonAliasKeyPatchAsync(personAliasKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonAliasesByPersonAliasKeyPatchAsync(this IApiService operations, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same pattern as the other alias calls: key and request are passed through, no
                // headers are added, and only Body is returned.
                using (var _result = await operations.ApiNskV1UserPersonAliasesByPersonAliasKeyPatchWithHttpMessagesAsync(personAliasKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonCommentsGet(this IApiService operations)
            {
                // This is the blocking form of the comments list call. It takes no token, so it
                // cannot be cancelled once started.
                return operations.ApiNskV1UserPersonCommentsGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonCommentsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No key or body is involved, so the only input that reaches the service is the
                // cancellation token.
                using (var _result = await operations.ApiNskV1UserPersonCommentsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonCommentsPost(this IApiService operations, PersonCommentRequest request = default(PersonCommentRequest))
            {
                // The comment request defaults to null and is forwarded unchanged to the create
                // call.
                return operations.ApiNskV1UserPersonCommentsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonCommentsPostAsync(this IApiService operations, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed as soon as Body has been read. Callers must not expect
                // any further access to the raw HTTP message.
                using (var _result = await operations.ApiNskV1UserPersonCommentsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonCommentsByPersonCommentKeyGet(this IApiService operations, string personCommentKey)
            {
                // This blocks while a single comment is fetched by key. Exceptions from the async
                // call surface here directly, without being wrapped.
                return operations.ApiNskV1UserPersonCommentsByPersonCommentKeyGetAsync(personCommentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonCommentsByPersonCommentKeyGetAsync(this IApiService operations, string personCommentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is not checked here. A null or empty key reaches the service call
                // unchanged.
                using (var _result = await operations.ApiNskV1UserPersonCommentsByPersonCommentKeyGetWithHttpMessagesAsync(personCommentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonCommentsByPersonCommentKeyPut(this IApiService operations, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest))
            {
                // PersonCommentRequest serves create, replace and patch alike, so a field added to
                // it reaches all three operations.
                return operations.ApiNskV1UserPersonCommentsByPersonCommentKeyPutAsync(personCommentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonCommentsByPersonCommentKeyPutAsync(this IApiService operations, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Put replaces the stored comment for this key with the given request.
                using (var _result = await operations.ApiNskV1UserPersonCommentsByPersonCommentKeyPutWithHttpMessagesAsync(personCommentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonCommentsByPersonCommentKeyDelete(this IApiService operations, string personCommentKey)
            {
                // Delete for comments takes no body. The object returned is the response body,
                // which may be empty depending on the service.
                return operations.ApiNskV1UserPersonCommentsByPersonCommentKeyDeleteAsync(personCommentKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonCommentsByPersonCommentKeyDeleteAsync(this IApiService operations, string personCommentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The using block still disposes the response even though a delete result is often
                // discarded by callers.
                using (var _result = await operations.ApiNskV1UserPersonCommentsByPersonCommentKeyDeleteWithHttpMessagesAsync(personCommentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonCommentsByPersonCommentKeyPatch(this IApiService operations, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest))
            {
                // Patch uses the same request model as Put. Any partial-update meaning is decided
                // by the service, not by this code.
                return operations.ApiNskV1UserPersonCommentsByPersonCommentKeyPatchAsync(personCommentKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonCommentsByPersonCommentKeyPatchAsync(this IApiService operations, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwarding is identical to the other comment calls. Only the HTTP method of the
                // underlying call differs.
                using (var _result = await operations.ApiNskV1UserPersonCommentsByPersonCommentKeyPatchWithHttpMessagesAsync(personCommentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonEmailsGet(this IApiService operations)
            {
                // This blocks while e-mail addresses are listed. Avoid calling it on a thread that
                // must stay responsive.
                return operations.ApiNskV1UserPersonEmailsGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonEmailsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // There are no parameters besides cancellation. Headers stay null, as in every
                // helper in this class.
                using (var _result = await operations.ApiNskV1UserPersonEmailsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonEmailsPost(this IApiService operations, PersonEmailCreateRequest request = default(PersonEmailCreateRequest))
            {
                // E-mail creation uses PersonEmailCreateRequest, unlike replace and patch, which
                // use PersonEmailEditRequest. Do not swap the two types.
                return operations.ApiNskV1UserPersonEmailsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonEmailsPostAsync(this IApiService operations, PersonEmailCreateRequest request = default(PersonEmailCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The create request is forwarded as is. Null is allowed by the default value.
                using (var _result = await operations.ApiNskV1UserPersonEmailsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonEmailsByPersonEmailAddressKeyGet(this IApiService operations, string personEmailAddressKey)
            {
                // The key names one e-mail address record. It is forwarded without checks.
                return operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyGetAsync(personEmailAddressKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyGetAsync(this IApiService operations, string personEmailAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the deserialized Body leaves this method. Status and headers are discarded
                // with the disposed response.
                using (var _result = await operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyGetWithHttpMessagesAsync(personEmailAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPut(this IApiService operations, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest))
            {
                // Replace takes the edit request type, not the create type used by Post.
                return operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPutAsync(personEmailAddressKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPutAsync(this IApiService operations, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // PersonEmailEditRequest is shared by Put and Patch for e-mail addresses.
                using (var _result = await operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPutWithHttpMessagesAsync(personEmailAddressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonEmailsByPersonEmailAddressKeyDelete(this IApiService operations, string personEmailAddressKey)
            {
                // This blocks until the delete completes, and it cannot be cancelled.
                return operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyDeleteAsync(personEmailAddressKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyDeleteAsync(this IApiService operations, string personEmailAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Delete sends only the key. The returned object comes from the response body.
                using (var _result = await operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyDeleteWithHttpMessagesAsync(personEmailAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPatch(this IApiService operations, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest))
            {
                // Patch forwards the edit request unchanged, and it too is blocking with no
                // cancellation.
                return operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPatchAsync(personEmailAddressKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPatchAsync(this IApiService operations, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same forwarding as Put. Only the HTTP method of the underlying call differs.
                using (var _result = await operations.ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPatchWithHttpMessagesAsync(personEmailAddressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonInformationGet(this IApiService operations)
            {
                // This blocks while the personal information list is read.
                return operations.ApiNskV1UserPersonInformationGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonInformationGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No inputs besides cancellation are involved, and no custom headers are sent.
                using (var _result = await operations.ApiNskV1UserPersonInformationGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonInformationPost(this IApiService operations, PersonInformationCreateRequest request = default(PersonInformationCreateRequest))
            {
                // Personal information creation uses PersonInformationCreateRequest. Replace and
                // patch use PersonInformationEditRequest.
                return operations.ApiNskV1UserPersonInformationPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonInformationPostAsync(this IApiService operations, PersonInformationCreateRequest request = default(PersonInformationCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The create request may be null by default and is forwarded unchanged.
                using (var _result = await operations.ApiNskV1UserPersonInformationPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonInformationByPersonInformationKeyGet(this IApiService operations, string personInformationKey)
            {
                // This blocks while one personal information record is fetched by key.
                return operations.ApiNskV1UserPersonInformationByPersonInformationKeyGetAsync(personInformationKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonInformationByPersonInformationKeyGetAsync(this IApiService operations, string personInformationKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is passed on unchecked.
                using (var _result = await operations.ApiNskV1UserPersonInformationByPersonInformationKeyGetWithHttpMessagesAsync(personInformationKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonInformationByPersonInformationKeyPut(this IApiService operations, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest))
            {
                // Replace takes the edit request type, not the create type.
                return operations.ApiNskV1UserPersonInformationByPersonInformationKeyPutAsync(personInformationKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonInformationByPersonInformationKeyPutAsync(this IApiService operations, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Put and Patch share PersonInformationEditRequest.
                using (var _result = await operations.ApiNskV1UserPersonInformationByPersonInformationKeyPutWithHttpMessagesAsync(personInformationKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonInformationByPersonInformationKeyDelete(this IApiService operations, string personInformationKey)
            {
                // This blocking delete cannot be cancelled once it starts.
                return operations.ApiNskV1UserPersonInformationByPersonInformationKeyDeleteAsync(personInformationKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonInformationByPersonInformationKeyDeleteAsync(this IApiService operations, string personInformationKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after Body is read, including for deletes.
                using (var _result = await operations.ApiNskV1UserPersonInformationByPersonInformationKeyDeleteWithHttpMessagesAsync(personInformationKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonInformationByPersonInformationKeyPatch(this IApiService operations, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest))
            {
                // Patch forwards the edit request unchanged. Semantics for unset fields are left
                // to the service.
                return operations.ApiNskV1UserPersonInformationByPersonInformationKeyPatchAsync(personInformationKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonInformationByPersonInformationKeyPatchAsync(this IApiService operations, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwarding matches Put apart from the HTTP method of the call.
                using (var _result = await operations.ApiNskV1UserPersonInformationByPersonInformationKeyPatchWithHttpMessagesAsync(personInformationKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPhoneNumbersGet(this IApiService operations)
            {
                // This blocks while phone numbers are listed.
                return operations.ApiNskV1UserPersonPhoneNumbersGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonPhoneNumbersGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the cancellation token is forwarded, and headers are null.
                using (var _result = await operations.ApiNskV1UserPersonPhoneNumbersGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPhoneNumbersPost(this IApiService operations, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest))
            {
                // Unlike e-mail and personal information, phone numbers use one request type,
                // PersonPhoneNumberRequest, for create, replace and patch.
                return operations.ApiNskV1UserPersonPhoneNumbersPostAsync(request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonPhoneNumbersPostAsync(this IApiService operations, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The phone number request is forwarded as given. Null is allowed by default.
                using (var _result = await operations.ApiNskV1UserPersonPhoneNumbersPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyGet(this IApiService operations, string personPhoneNumberKey)
            {
                // This blocks while one phone number is fetched by key.
                return operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyGetAsync(personPhoneNumberKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyGetAsync(this IApiService operations, string personPhoneNumberKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is not validated before the call.
                using (var _result = await operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyGetWithHttpMessagesAsync(personPhoneNumberKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPut(this IApiService operations, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest))
            {
                // Replace uses the same PersonPhoneNumberRequest as create.
                return operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPutAsync(personPhoneNumberKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPutAsync(this IApiService operations, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwarding is unchanged, and only Body is returned.
                using (var _result = await operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPutWithHttpMessagesAsync(personPhoneNumberKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyDelete(this IApiService operations, string personPhoneNumberKey)
            {
                // This blocking delete takes no token and cannot be cancelled.
                return operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyDeleteAsync(personPhoneNumberKey).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyDeleteAsync(this IApiService operations, string personPhoneNumberKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Delete sends no body. The response is still disposed after Body is read.
                using (var _result = await operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyDeleteWithHttpMessagesAsync(personPhoneNumberKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPatch(this IApiService operations, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest))
            {
                // Patch shares its request type with Put and Post for phone numbers.
                return operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPatchAsync(personPhoneNumberKey, request).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPatchAsync(this IApiService operations, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same forwarding as Put, with a different HTTP method.
                using (var _result = await operations.ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPatchWithHttpMessagesAsync(personPhoneNumberKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPreferencesGet(this IApiService operations)
            {
                // This blocks while preferences are listed.
                return operations.ApiNskV1UserPersonPreferencesGetAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1UserPersonPreferencesGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No inputs besides cancellation are sent. The result is returned untyped as
                // object.
                using (var _result = await operations.ApiNskV1UserPersonPreferencesGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPreferencesPost(this IApiService operations, PersonPreferenceCreateRequest request = default(PersonPreferenceCreateRequest))
            {
                // Preferences creation uses PersonPreferenceCreateRequest. This call blocks until
                // the async create finishes, and exceptions are rethrown unwrapped.
                return operations.ApiNskV1UserPersonPreferencesPostAsync(request).GetAwaiter().GetResult();
            }
    }
}
