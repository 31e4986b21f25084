namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using Models;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization.Formatters;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// </param>
            /// <param='personPhoneNumberKey'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyDeleteAsync(this IApiService operations, System.String personKey, System.String personPhoneNumberKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The reply is disposed as soon as the using block ends. Only Body is returned, and it
            // is already deserialized into an object, so it stays usable after the HTTP request
            // and response messages are released. Returning _result itself would hand the caller
            // disposed messages.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyDeleteWithHttpMessagesAsync(personKey, personPhoneNumberKey, null, cancellationToken).ConfigureAwait(false))
            {
                // Body may be null when the server replies with no content. The return type is
                // object, so callers must cast or inspect it themselves.
                return _result.Body;
            }
        }

            /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// </param>
            /// <param='personPhoneNumberKey'>
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPatch(this IApiService operations, System.String personKey, System.String personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest))
        {
            // GetAwaiter().GetResult() blocks until the reply arrives. Calling this from the
            // Xamarin.Forms UI thread freezes the screen for the whole round trip. It also relies
            // on every await below it using ConfigureAwait(false): one that resumes on the UI
            // context would deadlock against this block.
            return operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPatchAsync(personKey, personPhoneNumberKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// </param>
            /// <param='personPhoneNumberKey'>
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPatchAsync(this IApiService operations, System.String personKey, System.String personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) lets the continuation run on any thread. This keeps the
            // blocking Patch form above from deadlocking. Code after this returns must not touch
            // UI objects unless the caller's own await brings it back to the UI thread.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPatchWithHttpMessagesAsync(personKey, personPhoneNumberKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets an existing Person Preference set.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyPreferencesGet(this IApiService operations, System.String personKey)
        {
            // Blocks until the preference set is returned. The same UI-thread and deadlock rules
            // apply as for the other blocking forms. There is no cancellation, so a slow server
            // holds the thread until the HTTP client times out.
            return operations.ApiNskV1PersonsByPersonKeyPreferencesGetAsync(personKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets an existing Person Preference set.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPreferencesGetAsync(this IApiService operations, System.String personKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Passing null means no extra request headers are added. Any per-call header has to go
            // through the WithHttpMessages call directly.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPreferencesGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Creates a new person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyPreferencesPost(this IApiService operations, System.String personKey, PersonPreferenceCreateRequest request = default(PersonPreferenceCreateRequest))
        {
            // Blocks while the preference is created. A null request is passed on unchanged and is
            // not checked here, so what it means is decided by the call below.
            return operations.ApiNskV1PersonsByPersonKeyPreferencesPostAsync(personKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Creates a new person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPreferencesPostAsync(this IApiService operations, System.String personKey, PersonPreferenceCreateRequest request = default(PersonPreferenceCreateRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The cancellation token is passed through, so cancelling it abandons the create.
            // Whether the server already stored the preference at that point cannot be seen from
            // the client.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPreferencesPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets an existing person preference for an existing person.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyGet(this IApiService operations, System.String personKey, System.String personPreferenceKey)
        {
            // Blocks until the single preference is returned. Both keys go into the request path
            // and are not checked here.
            return operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyGetAsync(personKey, personPreferenceKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets an existing person preference for an existing person.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyGetAsync(this IApiService operations, System.String personKey, System.String personPreferenceKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The reply is disposed once Body has been read. The returned object is not tied to
            // the response's lifetime.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyGetWithHttpMessagesAsync(personKey, personPreferenceKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPut(this IApiService operations, System.String personKey, System.String personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest))
        {
            // Blocks while the preference is replaced with a PUT. The same
            // PersonPreferenceEditRequest type is used by the PATCH form further down, and the
            // HTTP verb is the only difference between them.
            return operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPutAsync(personKey, personPreferenceKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPutAsync(this IApiService operations, System.String personKey, System.String personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The token lets a caller abandon the edit. The blocking form always uses the default
            // token.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPutWithHttpMessagesAsync(personKey, personPreferenceKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Removes an existing person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyDelete(this IApiService operations, System.String personKey, System.String personPreferenceKey)
        {
            // Blocks while the preference is removed. Repeating a delete sends the same request
            // again, and the outcome is whatever the server replies.
            return operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyDeleteAsync(personKey, personPreferenceKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Removes an existing person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyDeleteAsync(this IApiService operations, System.String personKey, System.String personPreferenceKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Only the body of the delete reply is kept. Status code and headers are dropped when
            // the response is disposed.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyDeleteWithHttpMessagesAsync(personKey, personPreferenceKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPatch(this IApiService operations, System.String personKey, System.String personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest))
        {
            // Blocks while the PATCH is sent. It takes the same request type as the PUT form above
            // but issues a different verb.
            return operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPatchAsync(personKey, personPreferenceKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing person preference for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personPreferenceKey'>
            /// The person preference key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPatchAsync(this IApiService operations, System.String personKey, System.String personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The result is disposed after Body is read, as in the other awaitable forms.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPatchWithHttpMessagesAsync(personKey, personPreferenceKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets an existing Customer Profset.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyProgramsGet(this IApiService operations, System.String personKey)
        {
            // Blocks until the program list is returned. A UI caller should prefer the awaitable
            // form below.
            return operations.ApiNskV1PersonsByPersonKeyProgramsGetAsync(personKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets an existing Customer Profset.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyProgramsGetAsync(this IApiService operations, System.String personKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // No custom headers are sent, and cancellation flows through the token.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyProgramsGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Creates a new Person Profile for an existing user.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyProgramsPost(this IApiService operations, System.String personKey, PersonCustomerProgramCreateRequest request = default(PersonCustomerProgramCreateRequest))
        {
            // Blocks while a program entry is created for the person. The request may be null and
            // is passed on as given.
            return operations.ApiNskV1PersonsByPersonKeyProgramsPostAsync(personKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Creates a new Person Profile for an existing user.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyProgramsPostAsync(this IApiService operations, System.String personKey, PersonCustomerProgramCreateRequest request = default(PersonCustomerProgramCreateRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Cancelling after sending does not roll back anything the server has already created.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyProgramsPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets an existing Customer Profile for an existing user.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyGet(this IApiService operations, System.String personKey, System.String personProgramKey)
        {
            // Blocks until the single program entry is returned.
            return operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyGetAsync(personKey, personProgramKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets an existing Customer Profile for an existing user.
            /// </summary>
            /// <remarks>
            /// This may be done on an anoymous basis if the PersonKey has been
            /// supplied.
            /// </remarks>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyGetAsync(this IApiService operations, System.String personKey, System.String personProgramKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Only Body survives the using block.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyGetWithHttpMessagesAsync(personKey, personProgramKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing Customer Profile for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPut(this IApiService operations, System.String personKey, System.String personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest))
        {
            // Blocks while the program entry is replaced with a PUT.
            return operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPutAsync(personKey, personProgramKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing Customer Profile for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPutAsync(this IApiService operations, System.String personKey, System.String personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The token allows the edit to be abandoned from the client side.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPutWithHttpMessagesAsync(personKey, personProgramKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Removes an existing Customer Profile for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyDelete(this IApiService operations, System.String personKey, System.String personProgramKey)
        {
            // Blocks while the program entry is removed.
            return operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyDeleteAsync(personKey, personProgramKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Removes an existing Customer Profile for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyDeleteAsync(this IApiService operations, System.String personKey, System.String personProgramKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Status and headers of the delete reply are discarded along with the response.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyDeleteWithHttpMessagesAsync(personKey, personProgramKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing Customer Profile for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPatch(this IApiService operations, System.String personKey, System.String personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest))
        {
            // Blocks while the PATCH is sent. It uses the same request type as the PUT form.
            return operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPatchAsync(personKey, personProgramKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing Customer Profile for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personProgramKey'>
            /// The person Customer Profile key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPatchAsync(this IApiService operations, System.String personKey, System.String personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The response is disposed after Body is taken.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPatchWithHttpMessagesAsync(personKey, personProgramKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets existing Stored Payments.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyStoredPaymentsGet(this IApiService operations, System.String personKey)
        {
            // Blocks until the stored payment cards are returned. No cancellation is possible in
            // this form.
            return operations.ApiNskV1PersonsByPersonKeyStoredPaymentsGetAsync(personKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets existing Stored Payments.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyStoredPaymentsGetAsync(this IApiService operations, System.String personKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The stored payments reply is read into Body before the response is disposed.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyStoredPaymentsGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Creates a new Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyStoredPaymentsPost(this IApiService operations, System.String personKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest))
        {
            // Blocks while a stored payment is created. The request, which may hold card data, is
            // passed on unchanged.
            return operations.ApiNskV1PersonsByPersonKeyStoredPaymentsPostAsync(personKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Creates a new Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyStoredPaymentsPostAsync(this IApiService operations, System.String personKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Cancelling the token stops the wait, but not necessarily the server-side creation.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyStoredPaymentsPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyGet(this IApiService operations, System.String personKey, System.String personStoredPaymentKey)
        {
            // Blocks until the single stored payment is returned.
            return operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyGetAsync(personKey, personStoredPaymentKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyGetAsync(this IApiService operations, System.String personKey, System.String personStoredPaymentKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Only Body is returned. The HTTP messages are released on leaving the using block.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyGetWithHttpMessagesAsync(personKey, personStoredPaymentKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPut(this IApiService operations, System.String personKey, System.String personStoredPaymentKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest))
        {
            // Blocks while the stored payment is replaced with a PUT using
            // PersonStoredPaymentRequest.
            return operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPutAsync(personKey, personStoredPaymentKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPutAsync(this IApiService operations, System.String personKey, System.String personStoredPaymentKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The token is forwarded, so the edit can be abandoned by the caller.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPutWithHttpMessagesAsync(personKey, personStoredPaymentKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Removes an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyDelete(this IApiService operations, System.String personKey, System.String personStoredPaymentKey)
        {
            // Blocks while the stored payment is removed.
            return operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyDeleteAsync(personKey, personStoredPaymentKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Removes an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyDeleteAsync(this IApiService operations, System.String personKey, System.String personStoredPaymentKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The delete reply body is returned, and status and headers are dropped.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyDeleteWithHttpMessagesAsync(personKey, personStoredPaymentKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPatch(this IApiService operations, System.String personKey, System.String personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest))
        {
            // Unlike the PUT form, this PATCH takes a DeltaMapperPersonStoredPaymentUpdateRequest
            // rather than PersonStoredPaymentRequest. Switching between the two verbs means
            // changing the request type as well.
            return operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPatchAsync(personKey, personStoredPaymentKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing Stored Payment for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personStoredPaymentKey'>
            /// The person Stored Payment key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPatchAsync(this IApiService operations, System.String personKey, System.String personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Returns the PATCH reply body after the response is disposed.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPatchWithHttpMessagesAsync(personKey, personStoredPaymentKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets existing Travel Documents.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyTravelDocumentsGet(this IApiService operations, System.String personKey)
        {
            // Blocks until the travel documents are returned.
            return operations.ApiNskV1PersonsByPersonKeyTravelDocumentsGetAsync(personKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets existing Travel Documents.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyTravelDocumentsGetAsync(this IApiService operations, System.String personKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Body is read before disposal, and null is returned when there is no content.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyTravelDocumentsGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Creates a new Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyTravelDocumentsPost(this IApiService operations, System.String personKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest))
        {
            // Blocks while a travel document is created. A null request is forwarded as is.
            return operations.ApiNskV1PersonsByPersonKeyTravelDocumentsPostAsync(personKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Creates a new Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyTravelDocumentsPostAsync(this IApiService operations, System.String personKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Cancelling does not undo a create that the server has already accepted.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyTravelDocumentsPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyGet(this IApiService operations, System.String personKey, System.String personTravelDocumentKey)
        {
            // Blocks until the single travel document is returned.
            return operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyGetAsync(personKey, personTravelDocumentKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyGetAsync(this IApiService operations, System.String personKey, System.String personTravelDocumentKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Only the deserialized body outlives the using block.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyGetWithHttpMessagesAsync(personKey, personTravelDocumentKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPut(this IApiService operations, System.String personKey, System.String personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest))
        {
            // Blocks while the travel document is replaced with a PUT.
            return operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPutAsync(personKey, personTravelDocumentKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPutAsync(this IApiService operations, System.String personKey, System.String personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The token is forwarded to allow abandoning the edit.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPutWithHttpMessagesAsync(personKey, personTravelDocumentKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Removes an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyDelete(this IApiService operations, System.String personKey, System.String personTravelDocumentKey)
        {
            // Blocks while the travel document is removed.
            return operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyDeleteAsync(personKey, personTravelDocumentKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Removes an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyDeleteAsync(this IApiService operations, System.String personKey, System.String personTravelDocumentKey, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Returns the delete reply body, and status and headers are discarded.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyDeleteWithHttpMessagesAsync(personKey, personTravelDocumentKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Edits an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
            /// <param='request'>
            /// </param>
        public static object ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPatch(this IApiService operations, System.String personKey, System.String personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest))
        {
            // The PATCH form takes the same PersonTravelDocumentRequest as the PUT form.
            return operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPatchAsync(personKey, personTravelDocumentKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Edits an existing Travel Document for an existing person.
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='personKey'>
            /// The person key.
            /// </param>
            /// <param='personTravelDocumentKey'>
            /// The person TravelDocument key.
            /// </param>
            /// <param='request'>
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPatchAsync(this IApiService operations, System.String personKey, System.String personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The response is disposed after its body is read.
            using (var _result = await operations.ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPatchWithHttpMessagesAsync(personKey, personTravelDocumentKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='promotionCode'>
            /// The unique promotion code.
            /// </param>
            /// <param='organizationCode'>
            /// The organization code.
            /// </param>
            /// <param='effectiveDate'>
            /// The date used to determine the range of applicable rates that will
            /// effect the reward cost.
            /// </param>
            /// <param='cultureCode'>
            /// The culture code in which description 2 and description 3 are localized.
            /// </param>
        public static object ApiNskV1PromotionsGet(this IApiService operations, System.String promotionCode = default(System.String), System.String organizationCode = default(System.String), System.Nullable<System.DateTime> effectiveDate = default(System.Nullable<System.DateTime>), System.String cultureCode = default(System.String))
        {
            // Blocks until promotions are returned. Every filter is optional: a null string and a
            // null effectiveDate are forwarded as null, and what they mean is decided by the call
            // below.
            return operations.ApiNskV1PromotionsGetAsync(promotionCode, organizationCode, effectiveDate, cultureCode).GetAwaiter().GetResult();
        }

            /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='promotionCode'>
            /// The unique promotion code.
            /// </param>
            /// <param='organizationCode'>
            /// The organization code.
            /// </param>
            /// <param='effectiveDate'>
            /// The date used to determine the range of applicable rates that will
            /// effect the reward cost.
            /// </param>
            /// <param='cultureCode'>
            /// The culture code in which description 2 and description 3 are localized.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PromotionsGetAsync(this IApiService operations, System.String promotionCode = default(System.String), System.String organizationCode = default(System.String), System.Nullable<System.DateTime> effectiveDate = default(System.Nullable<System.DateTime>), System.String cultureCode = default(System.String), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Filters are passed in a fixed order: promotionCode, organizationCode, effectiveDate,
            // cultureCode. The two organization and promotion strings share a type, so swapping
            // them compiles without error.
            using (var _result = await operations.ApiNskV1PromotionsGetWithHttpMessagesAsync(promotionCode, organizationCode, effectiveDate, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='promotionCode'>
            /// The unique promotion code.
            /// </param>
        public static object ApiNskV1PromotionsByPromotionCodeGet(this IApiService operations, System.String promotionCode)
        {
            // Blocks until the promotion with this code is returned. Here the code is required,
            // unlike in the filtered search above.
            return operations.ApiNskV1PromotionsByPromotionCodeGetAsync(promotionCode).GetAwaiter().GetResult();
        }

            /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='promotionCode'>
            /// The unique promotion code.
            /// </param>
            /// <param='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<System.Object> ApiNskV1PromotionsByPromotionCodeGetAsync(this IApiService operations, System.String promotionCode, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Only Body is returned, and the response is disposed on exit.
            using (var _result = await operations.ApiNskV1PromotionsByPromotionCodeGetWithHttpMessagesAsync(promotionCode, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
            /// </summary>
            /// <param='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param='bookingQueueCode'>
            /// </param>
            /// <param='bookingQueueItemKey'>
            /// </param>
            /// <param='request'>
            /// </param>
        public static System.Object ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyPut(this IApiService operations, System.String bookingQueueCode, System.String bookingQueueItemKey, MoveBookingQueueItemBase request = default(MoveBookingQueueItemBase))
        {
            // Blocks the calling thread until the queue move finishes. No cancellation token is
            // passed, so the call cannot be cancelled. A failure reaches the caller as the
            // original exception rather than an AggregateException, because GetResult rethrows it
            // unwrapped.
            return operations.ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyPutAsync(bookingQueueCode, bookingQueueItemKey, request).GetAwaiter().GetResult();
        }

    }
}
