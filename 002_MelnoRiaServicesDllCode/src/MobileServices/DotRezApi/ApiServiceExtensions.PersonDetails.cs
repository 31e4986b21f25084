using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using CancellationToken = System.Threading.CancellationToken;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    public static partial class ApiServiceExtensions
    {
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAddressKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPatch(this IApiService operations, string personKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest))
        {
            // GetAwaiter().GetResult() blocks the calling thread until the HTTP round trip
            // finishes and rethrows the original exception rather than wrapping it in an
            // AggregateException. Avoid calling this from the UI thread, because the app freezes
            // for the whole request. No cancellation token is passed, so the call cannot be
            // cancelled and ends only when the service answers or the client gives up.
            return operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPatchAsync(personKey, personAddressKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAddressKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPatchAsync(this IApiService operations, string personKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) lets the rest of this method run without returning to the
            // caller's synchronization context. The blocking wrapper above relies on this: it
            // waits on this task from the calling thread, and if the continuation needed that same
            // thread (for example the Xamarin.Forms UI thread) the two would wait on each other
            // forever.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPatchWithHttpMessagesAsync(personKey, personAddressKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // Body is read while the response is still inside the using block. The value
                // returned is the deserialized object, so the caller can still use it after the
                // response and its HTTP messages are disposed. The return type is object, so the
                // caller has to cast or inspect it to get a typed result.
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyAliasesGet(this IApiService operations, string personKey)
        {
            // This blocks the calling thread and cannot be cancelled, in the same way as the other
            // synchronous wrappers. Use the Async overload when a cancellation token or a free UI
            // thread is needed.
            return operations.ApiNskV1PersonsByPersonKeyAliasesGetAsync(personKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAliasesGetAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null is passed for the custom headers, so only the headers the client itself sets go
            // out with this request. Disposing the result frees the underlying HttpRequestMessage
            // and HttpResponseMessage, so they cannot be read after Body is returned.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyAliasesGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyAliasesPost(this IApiService operations, string personKey, PersonAliasRequest request = default(PersonAliasRequest))
        {
            // The request is optional only in the signature. Whether the service accepts an empty
            // alias is decided by the service, not by this wrapper.
            return operations.ApiNskV1PersonsByPersonKeyAliasesPostAsync(personKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAliasesPostAsync(this IApiService operations, string personKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request defaults to null when it is left out. It is passed on unchanged, so any
            // checking or serialization of it happens in the WithHttpMessages call, not here.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyAliasesPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyGet(this IApiService operations, string personKey, string personAliasKey)
        {
            // The aliases of one person are addressed by two keys, and their order matters:
            // personKey first, then personAliasKey. Swapping them still compiles, because both are
            // strings.
            return operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyGetAsync(personKey, personAliasKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyGetAsync(this IApiService operations, string personKey, string personAliasKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Cancelling the token stops the wait for this request. Any exception from the HTTP
            // layer comes through unchanged, because this method neither catches nor wraps it.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyGetWithHttpMessagesAsync(personKey, personAliasKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPut(this IApiService operations, string personKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest))
        {
            // Put and Patch take the same PersonAliasRequest type. Which fields each one replaces
            // or keeps is decided by the service and cannot be seen from the client side.
            return operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPutAsync(personKey, personAliasKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPutAsync(this IApiService operations, string personKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPutWithHttpMessagesAsync(personKey, personAliasKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyDelete(this IApiService operations, string personKey, string personAliasKey)
        {
            // A delete returns the response Body as object. That value may be null when the
            // service sends no content.
            return operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyDeleteAsync(personKey, personAliasKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyDeleteAsync(this IApiService operations, string personKey, string personAliasKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The response is disposed even when the delete fails, because the using block ends
            // before any exception from the await leaves this method.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyDeleteWithHttpMessagesAsync(personKey, personAliasKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPatch(this IApiService operations, string personKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest))
        {
            // Patch uses the same request type as Put, so callers have to pick the verb on
            // purpose. The wrapper adds no difference between the two.
            return operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPatchAsync(personKey, personAliasKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personAliasKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPatchAsync(this IApiService operations, string personKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPatchWithHttpMessagesAsync(personKey, personAliasKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyCommentsGet(this IApiService operations, string personKey)
        {
            // This blocks until the full list of comments is downloaded and deserialized. The
            // result is an untyped object, not a list.
            return operations.ApiNskV1PersonsByPersonKeyCommentsGetAsync(personKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyCommentsGetAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyCommentsGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyCommentsPost(this IApiService operations, string personKey, PersonCommentRequest request = default(PersonCommentRequest))
        {
            // Comments use one PersonCommentRequest for create, replace and partial update alike.
            return operations.ApiNskV1PersonsByPersonKeyCommentsPostAsync(personKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyCommentsPostAsync(this IApiService operations, string personKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyCommentsPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyGet(this IApiService operations, string personKey, string personCommentKey)
        {
            // The key order is personKey, then personCommentKey. Both are plain strings, so
            // swapping them is not caught when the code compiles.
            return operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyGetAsync(personKey, personCommentKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyGetAsync(this IApiService operations, string personKey, string personCommentKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyGetWithHttpMessagesAsync(personKey, personCommentKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPut(this IApiService operations, string personKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest))
        {
            // The Put and Patch wrappers for comments differ only in the HTTP verb they call.
            return operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPutAsync(personKey, personCommentKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPutAsync(this IApiService operations, string personKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPutWithHttpMessagesAsync(personKey, personCommentKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyDelete(this IApiService operations, string personKey, string personCommentKey)
        {
            // This blocks the calling thread and cannot be cancelled.
            return operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyDeleteAsync(personKey, personCommentKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyDeleteAsync(this IApiService operations, string personKey, string personCommentKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyDeleteWithHttpMessagesAsync(personKey, personCommentKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPatch(this IApiService operations, string personKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest))
        {
            return operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPatchAsync(personKey, personCommentKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personCommentKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPatchAsync(this IApiService operations, string personKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPatchWithHttpMessagesAsync(personKey, personCommentKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyEmailsGet(this IApiService operations, string personKey)
        {
            // This blocks until all e-mail addresses of the person are returned.
            return operations.ApiNskV1PersonsByPersonKeyEmailsGetAsync(personKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyEmailsGetAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyEmailsGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyEmailsPost(this IApiService operations, string personKey, PersonEmailCreateRequest request = default(PersonEmailCreateRequest))
        {
            // Creating an e-mail uses PersonEmailCreateRequest, while the edit calls below use
            // PersonEmailEditRequest. The two are not interchangeable.
            return operations.ApiNskV1PersonsByPersonKeyEmailsPostAsync(personKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyEmailsPostAsync(this IApiService operations, string personKey, PersonEmailCreateRequest request = default(PersonEmailCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyEmailsPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyGet(this IApiService operations, string personKey, string personEmailAddressKey)
        {
            // The key order is personKey, then personEmailAddressKey.
            return operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyGetAsync(personKey, personEmailAddressKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyGetAsync(this IApiService operations, string personKey, string personEmailAddressKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyGetWithHttpMessagesAsync(personKey, personEmailAddressKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPut(this IApiService operations, string personKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest))
        {
            // Edits take PersonEmailEditRequest, unlike the create call, which takes
            // PersonEmailCreateRequest.
            return operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPutAsync(personKey, personEmailAddressKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPutAsync(this IApiService operations, string personKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPutWithHttpMessagesAsync(personKey, personEmailAddressKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyDelete(this IApiService operations, string personKey, string personEmailAddressKey)
        {
            // This blocks the calling thread and cannot be cancelled.
            return operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyDeleteAsync(personKey, personEmailAddressKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyDeleteAsync(this IApiService operations, string personKey, string personEmailAddressKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyDeleteWithHttpMessagesAsync(personKey, personEmailAddressKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPatch(this IApiService operations, string personKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest))
        {
            return operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPatchAsync(personKey, personEmailAddressKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personEmailAddressKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPatchAsync(this IApiService operations, string personKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPatchWithHttpMessagesAsync(personKey, personEmailAddressKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyInformationGet(this IApiService operations, string personKey)
        {
            // This blocks until all information entries of the person are returned.
            return operations.ApiNskV1PersonsByPersonKeyInformationGetAsync(personKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyInformationGetAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyInformationGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyInformationPost(this IApiService operations, string personKey, PersonInformationCreateRequest request = default(PersonInformationCreateRequest))
        {
            // Creating an entry takes PersonInformationCreateRequest, while Put and Patch take
            // PersonInformationEditRequest.
            return operations.ApiNskV1PersonsByPersonKeyInformationPostAsync(personKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyInformationPostAsync(this IApiService operations, string personKey, PersonInformationCreateRequest request = default(PersonInformationCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyInformationPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyGet(this IApiService operations, string personKey, string personInformationKey)
        {
            // The key order is personKey, then personInformationKey.
            return operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyGetAsync(personKey, personInformationKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyGetAsync(this IApiService operations, string personKey, string personInformationKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyGetWithHttpMessagesAsync(personKey, personInformationKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPut(this IApiService operations, string personKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest))
        {
            return operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPutAsync(personKey, personInformationKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPutAsync(this IApiService operations, string personKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPutWithHttpMessagesAsync(personKey, personInformationKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyDelete(this IApiService operations, string personKey, string personInformationKey)
        {
            // This blocks the calling thread and cannot be cancelled.
            return operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyDeleteAsync(personKey, personInformationKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyDeleteAsync(this IApiService operations, string personKey, string personInformationKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyDeleteWithHttpMessagesAsync(personKey, personInformationKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPatch(this IApiService operations, string personKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest))
        {
            return operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPatchAsync(personKey, personInformationKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personInformationKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPatchAsync(this IApiService operations, string personKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPatchWithHttpMessagesAsync(personKey, personInformationKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyPhoneNumbersGet(this IApiService operations, string personKey)
        {
            // This blocks until all phone numbers of the person are returned.
            return operations.ApiNskV1PersonsByPersonKeyPhoneNumbersGetAsync(personKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyPhoneNumbersGetAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPhoneNumbersGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyPhoneNumbersPost(this IApiService operations, string personKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest))
        {
            // Phone numbers use one PersonPhoneNumberRequest for both create and replace.
            return operations.ApiNskV1PersonsByPersonKeyPhoneNumbersPostAsync(personKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyPhoneNumbersPostAsync(this IApiService operations, string personKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPhoneNumbersPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personPhoneNumberKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyGet(this IApiService operations, string personKey, string personPhoneNumberKey)
        {
            // The key order is personKey, then personPhoneNumberKey.
            return operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyGetAsync(personKey, personPhoneNumberKey).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personPhoneNumberKey'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyGetAsync(this IApiService operations, string personKey, string personPhoneNumberKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyGetWithHttpMessagesAsync(personKey, personPhoneNumberKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personPhoneNumberKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPut(this IApiService operations, string personKey, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest))
        {
            return operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPutAsync(personKey, personPhoneNumberKey, request).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personPhoneNumberKey'>
        /// </param>
        /// <param name='request'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPutAsync(this IApiService operations, string personKey, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPutWithHttpMessagesAsync(personKey, personPhoneNumberKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='personKey'>
        /// </param>
        /// <param name='personPhoneNumberKey'>
        /// </param>
        public static object ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyDelete(this IApiService operations, string personKey, string personPhoneNumberKey)
        {
            // This blocks the calling thread and cannot be cancelled. Use the Async form of this
            // call when a token or a responsive UI is needed.
            return operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyDeleteAsync(personKey, personPhoneNumberKey).GetAwaiter().GetResult();
        }
    }
}
