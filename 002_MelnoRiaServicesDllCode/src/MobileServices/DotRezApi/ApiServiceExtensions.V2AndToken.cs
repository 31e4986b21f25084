namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using Models;
    using System;
    using System.Linq;
    using System.Net.Http;

    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Obtain the currency code properties (name, symbol, etc.) from DotRez. This
            /// method will search only for active currency codes.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Ignored and will return only active entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The 5 character language code (en-US).
            /// </param>
            /// <param name='eTag'>
            /// Will return the current entries if the value of the request e-tag differs from
            /// the value the entity data store.
            /// </param>
            /// <param name='startIndex'>
            /// Skips the number of items specified by the value. The default is 0.
            /// </param>
            /// <param name='itemCount'>
            /// Limits the amount of rows returned. The default is 10 and the maximum is 100.
            /// Note, the response body contains a total count of rows as well.
            /// </param>
            public static object ApiNskV2ResourcesCurrenciesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocks the calling thread until the request completes. GetAwaiter().GetResult()
                // rethrows the original exception rather than wrapping it in an
                // AggregateException. Calling this from a UI thread stalls the interface for the
                // whole round trip.
                return operations.ApiNskV2ResourcesCurrenciesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Obtain the currency code properties (name, symbol, etc.) from DotRez. This
            /// method will search only for active currency codes.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Ignored and will return only active entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The 5 character language code (en-US).
            /// </param>
            /// <param name='eTag'>
            /// Will return the current entries if the value of the request e-tag differs from
            /// the value the entity data store.
            /// </param>
            /// <param name='startIndex'>
            /// Skips the number of items specified by the value. The default is 0.
            /// </param>
            /// <param name='itemCount'>
            /// Limits the amount of rows returned. The default is 10 and the maximum is 100.
            /// Note, the response body contains a total count of rows as well.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV2ResourcesCurrenciesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Passing null for custom headers sends only the client's default headers.
                // Disposing _result releases the HTTP request and response once the body has been
                // taken. The returned object is the already deserialized body, so it stays usable
                // after disposal.
                using (var _result = await operations.ApiNskV2ResourcesCurrenciesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is typed as object, so callers must cast it or re-parse it to reach
                    // currency fields.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Obtains a single currency code properties (name, symbol, etc.) by currency
            /// code (ISO 4217) from DotRez.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// The 3 character currency code (USD).
            /// </param>
            /// <param name='cultureCode'>
            /// The 5 character language code (en-US).
            /// </param>
            public static object ApiNskV2ResourcesCurrenciesByCurrencyCodeGet(this IApiService operations, string currencyCode, string cultureCode = default(string))
            {
                // Synchronous wrapper that blocks the caller. Exceptions from the async call
                // surface unwrapped.
                return operations.ApiNskV2ResourcesCurrenciesByCurrencyCodeGetAsync(currencyCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Obtains a single currency code properties (name, symbol, etc.) by currency
            /// code (ISO 4217) from DotRez.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='currencyCode'>
            /// The 3 character currency code (USD).
            /// </param>
            /// <param name='cultureCode'>
            /// The 5 character language code (en-US).
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV2ResourcesCurrenciesByCurrencyCodeGetAsync(this IApiService operations, string currencyCode, string cultureCode = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // currencyCode is passed through as given. Any null or length check happens inside
                // the WithHttpMessages call, not here.
                using (var _result = await operations.ApiNskV2ResourcesCurrenciesByCurrencyCodeGetWithHttpMessagesAsync(currencyCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned as an untyped object, just as in the currency list
                    // call.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Obtains the booking payment settings.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// The &lt;see href="http://en.wikipedia.org/wiki/HTTP_ETag"&gt;HTTP eTag&lt;/see&gt; of
            /// version 1.0.0 of the DotRez - DotRezIBE Resource.
            /// </param>
            /// <param name='roleCode'>
            /// This will limit the returned result to an application role such as support.
            /// </param>
            public static object ApiNskV2SettingsBookingPaymentGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // Synchronous wrapper that blocks the caller until the payment settings arrive.
                return operations.ApiNskV2SettingsBookingPaymentGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Obtains the booking payment settings.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// The &lt;see href="http://en.wikipedia.org/wiki/HTTP_ETag"&gt;HTTP eTag&lt;/see&gt; of
            /// version 1.0.0 of the DotRez - DotRezIBE Resource.
            /// </param>
            /// <param name='roleCode'>
            /// This will limit the returned result to an application role such as support.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV2SettingsBookingPaymentGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null custom headers means no extra headers are added. The response wrapper is
                // disposed after the body is read.
                using (var _result = await operations.ApiNskV2SettingsBookingPaymentGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The payment settings come back as an untyped object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method creates a new user: with role of BasicCustomer. During account
            /// creation, the UserName will be taken from the Email.EmailAddress value. You
            /// may then use the Username and Password values you entered at registration to
            /// authenticate a BasicCustomer.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// User Request represents the User object and any OPTIONAL modifiers.
            /// </param>
            public static object ApiNskV2UserPost(this IApiService operations, Models.UserCustomerCreateRequestv2 request = default(Models.UserCustomerCreateRequestv2))
            {
                // Blocks the caller. A failed sign-up surfaces as the exception thrown by the
                // async call.
                return operations.ApiNskV2UserPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method creates a new user: with role of BasicCustomer. During account
            /// creation, the UserName will be taken from the Email.EmailAddress value. You
            /// may then use the Username and Password values you entered at registration to
            /// authenticate a BasicCustomer.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// User Request represents the User object and any OPTIONAL modifiers.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV2UserPostAsync(this IApiService operations, Models.UserCustomerCreateRequestv2 request = default(Models.UserCustomerCreateRequestv2), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // A null request is allowed by the default parameter and is forwarded as is.
                using (var _result = await operations.ApiNskV2UserPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped body. Callers must inspect it to learn the result of the customer
                    // sign-up.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method creates a new user: with role of TravelAgent. During account
            /// creation, the UserName will be taken from the Email.EmailAddress value. You
            /// may then use the Username and Password values you entered at registration to
            /// authenticate a TravelAgent.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// User Request represents the User object and any OPTIONAL modifiers.
            /// </param>
            public static object ApiNskV2UsersPost(this IApiService operations, Models.UserCreateRequestv2 request = default(Models.UserCreateRequestv2))
            {
                // Synchronous wrapper for agent sign-up that blocks the caller.
                return operations.ApiNskV2UsersPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method creates a new user: with role of TravelAgent. During account
            /// creation, the UserName will be taken from the Email.EmailAddress value. You
            /// may then use the Username and Password values you entered at registration to
            /// authenticate a TravelAgent.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// User Request represents the User object and any OPTIONAL modifiers.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV2UsersPostAsync(this IApiService operations, Models.UserCreateRequestv2 request = default(Models.UserCreateRequestv2), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Agent sign-up uses the plural Users route and takes UserCreateRequestv2.
                // Customer sign-up uses the singular User route and takes
                // UserCustomerCreateRequestv2. The two must not be swapped.
                using (var _result = await operations.ApiNskV2UsersPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped body of the agent sign-up response.
                    return _result.Body;
                }
            }

        /// <summary>
        /// Available only in the sandbox.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='query'>
        /// Raw data query. Queries that result in changed data will instantly change the
        /// data used in the data mocks.
        /// </param>
        public static void ApiV1GraphPost(this IApiService operations, Models.GraphQlQuery query = default(Models.GraphQlQuery))
        {
            // Returns nothing. Only exceptions from the async call report failure.
            operations.ApiV1GraphPostAsync(query).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Available only in the sandbox.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='query'>
        /// Raw data query. Queries that result in changed data will instantly change the
        /// data used in the data mocks.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task ApiV1GraphPostAsync(this IApiService operations, Models.GraphQlQuery query = default(Models.GraphQlQuery), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.ApiV1GraphPostWithHttpMessagesAsync(query, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

            /// <summary>
            /// This method allows for a no-code implementation of the 3D Secure validation and
            /// DotRez payment flow. It will redirect the browser to a new paymentstatus page,
            /// with query parameters containing the success or failure result.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='domain'>
            /// String value referencing the website domain of REFERER. This is the domain the
            /// the user will be returned to after an external authentication, such as 3D
            /// Secure. It is not optional and the 3D Secure request must originate from the
            /// same domain the user will be returned to.
            /// </param>
            /// <param name='scheme'>
            /// URI supported types: http, https, ws. Defaults to https, so this field is
            /// optional. It is parsed from the POST request.
            /// </param>
            /// <param name='port'>
            /// Some applications will be using a port other than 80 (URI client) and sent via
            /// the Referal header. It is parsed from the POST request.
            /// </param>
            /// <param name='path'>
            /// REST resource URI such as /v1/redirect. It is parsed from the POST request.
            /// </param>
            /// <param name='param1'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value1'>
            /// The value associated with the param1. If not set, it will be null.
            /// </param>
            /// <param name='param2'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value2'>
            /// The value associated with the param2. If not set, it will be null.
            /// </param>
            /// <param name='param3'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value3'>
            /// The value associated with the param3. If not set, it will be null.
            /// </param>
            /// <param name='param4'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value4'>
            /// The value associated with the param4. If not set, it will be null.
            /// </param>
            public static RedirectResult ApiV1RedirectGet(this IApiService operations, string domain = default(string), string scheme = default(string), int? port = default(int?), string path = default(string), string param1 = default(string), string value1 = default(string), string param2 = default(string), string value2 = default(string), string param3 = default(string), string value3 = default(string), string param4 = default(string), string value4 = default(string))
            {
                // Blocks the caller. All twelve optional values are forwarded in their declared
                // order.
                return operations.ApiV1RedirectGetAsync(domain, scheme, port, path, param1, value1, param2, value2, param3, value3, param4, value4).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method allows for a no-code implementation of the 3D Secure validation and
            /// DotRez payment flow. It will redirect the browser to a new paymentstatus page,
            /// with query parameters containing the success or failure result.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='domain'>
            /// String value referencing the website domain of REFERER. This is the domain the
            /// the user will be returned to after an external authentication, such as 3D
            /// Secure. It is not optional and the 3D Secure request must originate from the
            /// same domain the user will be returned to.
            /// </param>
            /// <param name='scheme'>
            /// URI supported types: http, https, ws. Defaults to https, so this field is
            /// optional. It is parsed from the POST request.
            /// </param>
            /// <param name='port'>
            /// Some applications will be using a port other than 80 (URI client) and sent via
            /// the Referal header. It is parsed from the POST request.
            /// </param>
            /// <param name='path'>
            /// REST resource URI such as /v1/redirect. It is parsed from the POST request.
            /// </param>
            /// <param name='param1'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value1'>
            /// The value associated with the param1. If not set, it will be null.
            /// </param>
            /// <param name='param2'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value2'>
            /// The value associated with the param2. If not set, it will be null.
            /// </param>
            /// <param name='param3'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value3'>
            /// The value associated with the param3. If not set, it will be null.
            /// </param>
            /// <param name='param4'>
            /// Custom parameter to use an an indicator for anything.
            /// </param>
            /// <param name='value4'>
            /// The value associated with the param4. If not set, it will be null.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<RedirectResult> ApiV1RedirectGetAsync(this IApiService operations, string domain = default(string), string scheme = default(string), int? port = default(int?), string path = default(string), string param1 = default(string), string value1 = default(string), string param2 = default(string), string value2 = default(string), string param3 = default(string), string value3 = default(string), string param4 = default(string), string value4 = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The arguments are positional. Reordering param/value pairs here would send a
                // value under the wrong name.
                using (var _result = await operations.ApiV1RedirectGetWithHttpMessagesAsync(domain, scheme, port, path, param1, value1, param2, value2, param3, value3, param4, value4, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is typed as RedirectResult, unlike most calls here, which return
                    // object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This action (command) will refresh the authentication token. The HTTP response
            /// will also contain the new authentication token as well. So, this means you
            /// cannot use this as a means to test for server session expiration.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// UN authentication credentials for the account to update with a new expiration
            /// timestamp.
            /// </param>
            public static object ApiV1TokenPut(this IApiService operations, Models.Credentials request = default(Models.Credentials))
            {
                // Blocks the caller until the token refresh returns.
                return operations.ApiV1TokenPutAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This action (command) will refresh the authentication token. The HTTP response
            /// will also contain the new authentication token as well. So, this means you
            /// cannot use this as a means to test for server session expiration.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// UN authentication credentials for the account to update with a new expiration
            /// timestamp.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiV1TokenPutAsync(this IApiService operations, Models.Credentials request = default(Models.Credentials), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The refresh response carries a new token. Callers should keep that one rather
                // than the one they sent.
                using (var _result = await operations.ApiV1TokenPutWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped body of the token refresh.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method generates the requested server-side token. The tokens will refresh
            /// as part of the session management implementation.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Unique token values; see Credentials.
            /// </param>
            public static TokenResponse ApiV1TokenPost(this IApiService operations, Models.TokenRequest request = default(Models.TokenRequest))
            {
                // Blocks the caller until the token is issued.
                return operations.ApiV1TokenPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method generates the requested server-side token. The tokens will refresh
            /// as part of the session management implementation.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Unique token values; see Credentials.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<TokenResponse> ApiV1TokenPostAsync(this IApiService operations, Models.TokenRequest request = default(Models.TokenRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // A null request is forwarded as is. The body is read before the response wrapper
                // is disposed.
                using (var _result = await operations.ApiV1TokenPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The typed TokenResponse is the value callers keep for later authenticated
                    // calls.
                    return _result.Body;
                }
            }

            /// <summary>
            /// The command will log the current authenticated principal out if the token is
            /// still valid. This method does not have a content body.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiV1TokenDelete(this IApiService operations)
            {
                // Blocks the caller until logout completes.
                return operations.ApiV1TokenDeleteAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// The command will log the current authenticated principal out if the token is
            /// still valid. This method does not have a content body.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiV1TokenDeleteAsync(this IApiService operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Takes no request body. Only the null headers and the cancellation token are
                // passed.
                using (var _result = await operations.ApiV1TokenDeleteWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The body may be empty for this call, so callers should be ready for null.
                    return _result.Body;
                }
            }

    }
}
