namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using CancellationToken = System.Threading.CancellationToken;

    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Provides a listing of the contact types sorted alphabetically by type code.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive contact types for CultureCode are listed in
            /// the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active expense contact types.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 25.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesContactTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The using block disposes the HTTP response wrapper after Body has been read.
                // Body is already a deserialized object, so the value returned here stays usable
                // after the request and response messages are released.
                using (var _result = await operations.ApiNskV1ResourcesContactTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is typed object, so callers must cast it or inspect it. Its
                    // runtime shape is whatever the operation deserialized, and this wrapper adds
                    // no checks.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides listing of specified contact type and culture code pair, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code uniquely identifying a carrier-expense contact type.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            public static object ApiNskV1ResourcesContactTypesByContactTypeCodeGet(this IApiService operations, string contactTypeCode, string cultureCode = default(string))
            {
                // GetAwaiter().GetResult() blocks the calling thread until the request finishes.
                // On failure it rethrows the original exception rather than wrapping it in an
                // AggregateException.
                return operations.ApiNskV1ResourcesContactTypesByContactTypeCodeGetAsync(contactTypeCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides listing of specified contact type and culture code pair, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code uniquely identifying a carrier-expense contact type.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesContactTypesByContactTypeCodeGetAsync(this IApiService operations, string contactTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) lets this continuation run without the caller's
                // synchronization context. The blocking wrapper waits on this task, and resuming
                // on a captured single-threaded context that it is holding could deadlock.
                using (var _result = await operations.ApiNskV1ResourcesContactTypesByContactTypeCodeGetWithHttpMessagesAsync(contactTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned. The status code and response headers, including
                    // any ETag the service sent, are dropped with the disposed response. A caller
                    // that needs them must call the WithHttpMessages method directly.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a listing of metadata (without data) and may be filtered using name,
            /// type, container Id or containing textual references.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='name'>
            /// Name portion of the resource.
            /// </param>
            /// <param name='type'>
            /// Filter's matching results to a specified MIME-Type.
            /// </param>
            /// <param name='containerId'>
            /// The resource's container.
            /// </param>
            /// <param name='pageSize'>
            /// The number of results to be returned.
            /// </param>
            /// <param name='lastContentId'>
            /// Offset into the listing based on another resource's Id.
            /// </param>
            public static IList<ResourceContentResult> ApiNskV1ResourcesContentsGet(this IApiService operations, string name = default(string), string type = default(string), long? containerId = default(long?), int? pageSize = default(int?), long? lastContentId = default(long?))
            {
                // This is the only listing wrapper here with a typed result, an IList of
                // ResourceContentResult. Callers get the element type without a cast, unlike the
                // object returned everywhere else.
                return operations.ApiNskV1ResourcesContentsGetAsync(name, type, containerId, pageSize, lastContentId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a listing of metadata (without data) and may be filtered using name,
            /// type, container Id or containing textual references.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='name'>
            /// Name portion of the resource.
            /// </param>
            /// <param name='type'>
            /// Filter's matching results to a specified MIME-Type.
            /// </param>
            /// <param name='containerId'>
            /// The resource's container.
            /// </param>
            /// <param name='pageSize'>
            /// The number of results to be returned.
            /// </param>
            /// <param name='lastContentId'>
            /// Offset into the listing based on another resource's Id.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<ResourceContentResult>> ApiNskV1ResourcesContentsGetAsync(this IApiService operations, string name = default(string), string type = default(string), long? containerId = default(long?), int? pageSize = default(int?), long? lastContentId = default(long?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // containerId and lastContentId are both long? and sit on either side of pageSize.
                // Exchanging the two longs would compile and would filter or page on the wrong
                // value.
                using (var _result = await operations.ApiNskV1ResourcesContentsGetWithHttpMessagesAsync(name, type, containerId, pageSize, lastContentId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Unlike the object-typed wrappers, this Body already carries its element
                    // type, so the caller receives the list exactly as the operation produced it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns the resource metadata for the specified resource content id.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contentId'>
            /// The content id of the resource being requested.
            /// </param>
            /// <param name='eTag'>
            /// Optional ETag used to determine whether or not the resource has been modified.
            /// If the ETag is the same as the server&apos;s most recent, 304 &lt;NotModified&gt;
            /// is returned.
            /// </param>
            public static object ApiNskV1ResourcesContentsByContentIdGet(this IApiService operations, long contentId, string eTag = default(string))
            {
                // The blocking form takes no cancellation token, so CancellationToken.None reaches
                // the request, and the call waits until the request completes or fails.
                return operations.ApiNskV1ResourcesContentsByContentIdGetAsync(contentId, eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns the resource metadata for the specified resource content id.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contentId'>
            /// The content id of the resource being requested.
            /// </param>
            /// <param name='eTag'>
            /// Optional ETag used to determine whether or not the resource has been modified.
            /// If the ETag is the same as the server&apos;s most recent, 304 &lt;NotModified&gt;
            /// is returned.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesContentsByContentIdGetAsync(this IApiService operations, long contentId, string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The eTag is passed on unchanged, including null. The conditional not-modified
                // behaviour described above comes from the service, not from this wrapper.
                using (var _result = await operations.ApiNskV1ResourcesContentsByContentIdGetWithHttpMessagesAsync(contentId, eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returning inside the using block reads Body first and only then disposes the
                    // response, so the value is captured before anything is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a byte array for the resource metadata for the specified resource
            /// content id. Data MIMEs support textual data only. Compression does not occur
            /// for binary data.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contentId'>
            /// The content id of the resource being requested.
            /// </param>
            /// <param name='eTag'>
            /// Optional ETag used to determine whether or not the resource has been modified.
            /// If the ETag is the same as the server&apos;s most recent, 304 &lt;NotModified&gt;
            /// is returned.
            /// </param>
            public static object ApiNskV1ResourcesContentsByContentIdDataGet(this IApiService operations, long contentId, string eTag = default(string))
            {
                // The data variant has the same signature as the metadata call above. Calling the
                // wrong one compiles fine but returns metadata instead of content, or the reverse.
                return operations.ApiNskV1ResourcesContentsByContentIdDataGetAsync(contentId, eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a byte array for the resource metadata for the specified resource
            /// content id. Data MIMEs support textual data only. Compression does not occur
            /// for binary data.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contentId'>
            /// The content id of the resource being requested.
            /// </param>
            /// <param name='eTag'>
            /// Optional ETag used to determine whether or not the resource has been modified.
            /// If the ETag is the same as the server&apos;s most recent, 304 &lt;NotModified&gt;
            /// is returned.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesContentsByContentIdDataGetAsync(this IApiService operations, long contentId, string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument means no custom request headers are added. Passing a
                // dictionary here would be the way to attach extra headers for this one call.
                using (var _result = await operations.ApiNskV1ResourcesContentsByContentIdDataGetWithHttpMessagesAsync(contentId, eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    // The content comes back as object. Any byte or text conversion is the
                    // caller's concern, because this wrapper does no decoding.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the countries sorted alphabetically by country name.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive countries for CultureCode are listed in the
            /// format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active countries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 0.
            /// </param>
            public static object ApiNskV1ResourcesCountriesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // activeOnly, startIndex and itemCount stay null unless supplied, and null is
                // forwarded as is. The defaults listed above are the service's and are not applied
                // anywhere in this code.
                return operations.ApiNskV1ResourcesCountriesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the countries sorted alphabetically by country name.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive countries for CultureCode are listed in the
            /// format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active countries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 0.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesCountriesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // startIndex and itemCount are both int? and adjacent, so the positional order
                // must match the operation's signature. A swap would compile and would request the
                // wrong window of results.
                using (var _result = await operations.ApiNskV1ResourcesCountriesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // A disposed response does not affect the returned Body, since deserialization
                    // has already happened by the time the wrapper sees it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides listing of a specified country and culture pair, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='countryCode'>
            /// The country code uniquely identifying a country.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            public static object ApiNskV1ResourcesCountriesByCountryCodeGet(this IApiService operations, string countryCode, string cultureCode = default(string))
            {
                // countryCode is required and has no default, but nothing here checks it for null
                // or empty. Whatever is given goes straight to the operation.
                return operations.ApiNskV1ResourcesCountriesByCountryCodeGetAsync(countryCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides listing of a specified country and culture pair, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='countryCode'>
            /// The country code uniquely identifying a country.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesCountriesByCountryCodeGetAsync(this IApiService operations, string countryCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // countryCode and cultureCode are both strings passed by position. Exchanging them
                // would compile and would look up a culture string as a country code.
                using (var _result = await operations.ApiNskV1ResourcesCountriesByCountryCodeGetWithHttpMessagesAsync(countryCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The single-entry result is typed object like the listings. Callers cannot
                    // tell a list from a single item by type alone.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of all supported culture codes in a specified
            /// language-country code format.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive resource cultures
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active resource cultures
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 0.
            /// </param>
            public static object ApiNskV1ResourcesCulturesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The blocking form forwards only five arguments and relies on the asynchronous
                // method's default cancellation token. The wait therefore cannot be abandoned
                // early.
                return operations.ApiNskV1ResourcesCulturesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of all supported culture codes in a specified
            /// language-country code format.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive resource cultures
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active resource cultures
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 0.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesCulturesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A cultureCode is accepted here even though the endpoint itself lists cultures.
                // It is forwarded like any other string, with no format check on the
                // language-country pattern.
                using (var _result = await operations.ApiNskV1ResourcesCulturesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The listed cultures come back as object. Sorting or filtering by active
                    // state is done by the service according to activeOnly, not here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides listing of specified culture code and for culture code pair, if
            /// available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format.
            /// </param>
            /// <param name='forCultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            public static object ApiNskV1ResourcesCulturesByCultureCodeGet(this IApiService operations, string cultureCode, string forCultureCode = default(string))
            {
                // cultureCode is the required code being looked up, and forCultureCode is the
                // optional display culture. Both are strings, so their order cannot be changed
                // without silently changing the meaning.
                return operations.ApiNskV1ResourcesCulturesByCultureCodeGetAsync(cultureCode, forCultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides listing of specified culture code and for culture code pair, if
            /// available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format.
            /// </param>
            /// <param name='forCultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesCulturesByCultureCodeGetAsync(this IApiService operations, string cultureCode, string forCultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // cultureCode must stay first and forCultureCode second, matching the operation's
                // parameters. The compiler would accept either order.
                using (var _result = await operations.ApiNskV1ResourcesCulturesByCultureCodeGetWithHttpMessagesAsync(cultureCode, forCultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is returned as soon as the response is available, and the response
                    // object itself is not exposed to callers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the customer programs sorted alphabetically by code.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive customer programs for CultureCode are
            /// listed in the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active customer programs.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 25.
            /// </param>
            public static object ApiNskV1ResourcesCustomerProgramsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The blocking wrapper shares its argument list with the asynchronous form. Adding
                // a parameter to one without the other would leave the two out of step.
                return operations.ApiNskV1ResourcesCustomerProgramsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the customer programs sorted alphabetically by code.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive customer programs for CultureCode are
            /// listed in the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active customer programs.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 25.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesCustomerProgramsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same five filter arguments are forwarded in the same order as the other
                // listing calls. Keep that order uniform so that changes can be applied across the
                // wrappers consistently.
                using (var _result = await operations.ApiNskV1ResourcesCustomerProgramsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned object reflects only the requested page, as bounded by
                    // startIndex and itemCount. No further pages are fetched here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides listing of the specified customer program code, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='programCode'>
            /// A unique code which identifies a customer program.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            public static object ApiNskV1ResourcesCustomerProgramsByProgramCodeGet(this IApiService operations, string programCode, string cultureCode = default(string))
            {
                // programCode is required and cultureCode is optional. A null cultureCode is
                // forwarded as null rather than being replaced with a local default.
                return operations.ApiNskV1ResourcesCustomerProgramsByProgramCodeGetAsync(programCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides listing of the specified customer program code, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='programCode'>
            /// A unique code which identifies a customer program.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesCustomerProgramsByProgramCodeGetAsync(this IApiService operations, string programCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // programCode and cultureCode are both strings and are forwarded by position. The
                // order must match the operation's signature.
                using (var _result = await operations.ApiNskV1ResourcesCustomerProgramsByProgramCodeGetWithHttpMessagesAsync(programCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is taken inside the using block, so disposal of the response only
                    // happens after the value has been captured.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides listing of the specified customer program's level code, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='programCode'>
            /// A unique code which identifies a customer program.
            /// </param>
            /// <param name='programLevelCode'>
            /// The level code identifying a level under the customer program code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            public static object ApiNskV1ResourcesCustomerProgramsByProgramCodeLevelsByProgramLevelCodeGet(this IApiService operations, string programCode, string programLevelCode, string cultureCode = default(string))
            {
                // programCode and programLevelCode are both required strings. Passing them in the
                // wrong order compiles but asks for a level under the wrong program.
                return operations.ApiNskV1ResourcesCustomerProgramsByProgramCodeLevelsByProgramLevelCodeGetAsync(programCode, programLevelCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides listing of the specified customer program's level code, if available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='programCode'>
            /// A unique code which identifies a customer program.
            /// </param>
            /// <param name='programLevelCode'>
            /// The level code identifying a level under the customer program code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesCustomerProgramsByProgramCodeLevelsByProgramLevelCodeGetAsync(this IApiService operations, string programCode, string programLevelCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Three strings are forwarded by position: program, level, then culture. Only this
                // sequence addresses the level under its own program.
                using (var _result = await operations.ApiNskV1ResourcesCustomerProgramsByProgramCodeLevelsByProgramLevelCodeGetWithHttpMessagesAsync(programCode, programLevelCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The level lookup returns object like the other single-entry calls, and
                    // callers must know its expected shape.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the flight delay codes sorted by code.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive flight delay codes for CultureCode are
            /// listed in the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active flight delay codes.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 25.
            /// </param>
            public static object ApiNskV1ResourcesDelaysGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // This blocking call waits on the asynchronous task. Calling it from a thread that
                // must stay responsive holds that thread for the whole request.
                return operations.ApiNskV1ResourcesDelaysGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the flight delay codes sorted by code.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive flight delay codes for CultureCode are
            /// listed in the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active flight delay codes.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 25.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDelaysGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The delay listing uses the same filter and paging arguments as the other
                // listings, in the same positional order.
                using (var _result = await operations.ApiNskV1ResourcesDelaysGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The results are returned unfiltered by this wrapper. activeOnly filtering
                    // happens only if the service honours the flag.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides listing of the specified flight delay code and culture code pair, if
            /// available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='delayCode'>
            /// The flight delay code
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            public static object ApiNskV1ResourcesDelaysByDelayCodeGet(this IApiService operations, string delayCode, string cultureCode = default(string))
            {
                // delayCode is forwarded without trimming or case changes, so any normalisation
                // the service expects must happen before this call.
                return operations.ApiNskV1ResourcesDelaysByDelayCodeGetAsync(delayCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides listing of the specified flight delay code and culture code pair, if
            /// available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='delayCode'>
            /// The flight delay code
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDelaysByDelayCodeGetAsync(this IApiService operations, string delayCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // delayCode and cultureCode are both strings. Swapping them compiles but sends the
                // culture as the delay code.
                using (var _result = await operations.ApiNskV1ResourcesDelaysByDelayCodeGetWithHttpMessagesAsync(delayCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is returned inside the using block, so the response is disposed after
                    // the value has been read and never leaks to callers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the customer program departments with related metadata
            /// sorted alphabetically by department code.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive customer program departments for
            /// CultureCode are listed in the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active customer program departments.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 25.
            /// </param>
            public static object ApiNskV1ResourcesDepartmentsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The blocking department listing forwards to the asynchronous form and inherits
                // its null-for-custom-headers behaviour.
                return operations.ApiNskV1ResourcesDepartmentsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the customer program departments with related metadata
            /// sorted alphabetically by department code.
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive customer program departments for
            /// CultureCode are listed in the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Flag controlling whether to see only active customer program departments.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 25.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDepartmentsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // startIndex and itemCount are forwarded as given. Negative or zero values are not
                // rejected here and reach the service unchanged.
                using (var _result = await operations.ApiNskV1ResourcesDepartmentsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The department page comes back as object and must be cast by the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides listing of a specified department code and culture code pair, if
            /// available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='departmentCode'>
            /// The document type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            public static object ApiNskV1ResourcesDepartmentsByDepartmentCodeGet(this IApiService operations, string departmentCode, string cultureCode = default(string))
            {
                // departmentCode is required. A null value is not caught here and is passed on as
                // is.
                return operations.ApiNskV1ResourcesDepartmentsByDepartmentCodeGetAsync(departmentCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides listing of a specified department code and culture code pair, if
            /// available.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='departmentCode'>
            /// The document type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDepartmentsByDepartmentCodeGetAsync(this IApiService operations, string departmentCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // departmentCode comes first and cultureCode second. Both are strings, so this
                // positional order must match the operation's.
                using (var _result = await operations.ApiNskV1ResourcesDepartmentsByDepartmentCodeGetWithHttpMessagesAsync(departmentCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The department entry is returned as object after the response has been read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the distribution options in the specified cultural format
            /// or for culture code
            /// </summary>
            /// <remarks>
            /// By default, both active and inactive distribution options for CultureCode are
            /// listed in the format specified by the Accept header or .
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code in the &lt;&lt;twoletterlanguagecode&gt;&gt;-&lt;&lt;twolettercountrycode&gt;&gt;
            /// format. If not specified, the default culture code for the path Website will be
            /// used.
            /// </param>
            /// <param name='eTag'>
            /// Default Value: TBD.
            /// </param>
            /// <param name='startIndex'>
            /// Default Value: 0.
            /// </param>
            /// <param name='itemCount'>
            /// Default Value: 0.
            /// </param>
            public static object ApiNskV1ResourcesDistributionOptionsGet(this IApiService operations, string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string))
            {
                // eTag and eTag1 are both strings and are forwarded by position. Their order here
                // must match the asynchronous method's signature: swapping them still compiles but
                // sends each value in the other's place.
                return operations.ApiNskV1ResourcesDistributionOptionsGetAsync(cultureCode, eTag, startIndex, itemCount, eTag1).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the distribution options in the specified cultural format
            /// or for culture code
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDistributionOptionsGetAsync(this IApiService operations, string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag and eTag1 go on in this order, followed by null for custom headers.
                // Reordering these same-typed string arguments would still compile and would
                // silently exchange them.
                using (var _result = await operations.ApiNskV1ResourcesDistributionOptionsGetWithHttpMessagesAsync(cultureCode, eTag, startIndex, itemCount, eTag1, null, cancellationToken).ConfigureAwait(false))
                {
                    // The distribution options come back as object, and the wrapper leaves
                    // interpretation of both eTag values to the service.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the document types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesDocumentTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The document type listing takes the same five optional filters as the other
                // listings. Each one left unset is forwarded as null.
                return operations.ApiNskV1ResourcesDocumentTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the document types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDocumentTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // activeOnly, cultureCode, eTag, startIndex and itemCount are forwarded in this
                // fixed order, followed by null headers and the token.
                using (var _result = await operations.ApiNskV1ResourcesDocumentTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The document type page is returned as object and disposed with the response
                    // once read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides the specified document type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesDocumentTypesByDocumentTypeCodeGet(this IApiService operations, string documentTypeCode, string cultureCode = default(string))
            {
                // documentTypeCode is required and cultureCode is optional. Both are strings
                // passed by position.
                return operations.ApiNskV1ResourcesDocumentTypesByDocumentTypeCodeGetAsync(documentTypeCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides the specified document type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDocumentTypesByDocumentTypeCodeGetAsync(this IApiService operations, string documentTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The two string arguments must stay in this order. Exchanging them compiles but
                // queries the wrong code.
                using (var _result = await operations.ApiNskV1ResourcesDocumentTypesByDocumentTypeCodeGetWithHttpMessagesAsync(documentTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The document type entry is returned as soon as the response has been
                    // deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the domains.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesDomainsGet(this IApiService operations, string eTag = default(string))
            {
                // The domain listing takes only an eTag, with no culture, activity or paging
                // filters, unlike the other listings.
                return operations.ApiNskV1ResourcesDomainsGetAsync(eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the domains.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDomainsGetAsync(this IApiService operations, string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only eTag, null headers and the token are forwarded. No culture is sent for
                // domains.
                using (var _result = await operations.ApiNskV1ResourcesDomainsGetWithHttpMessagesAsync(eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    // The domain list is returned as object, so callers must cast it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides the specified domain.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesDomainsByDomainCodeGet(this IApiService operations, string domainCode)
            {
                // domainCode is the only argument. No culture is forwarded, so the result is the
                // same for every caller culture.
                return operations.ApiNskV1ResourcesDomainsByDomainCodeGetAsync(domainCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides the specified domain.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesDomainsByDomainCodeGetAsync(this IApiService operations, string domainCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // domainCode goes straight to the operation, with no validation for null or empty
                // values in this wrapper.
                using (var _result = await operations.ApiNskV1ResourcesDomainsByDomainCodeGetWithHttpMessagesAsync(domainCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The domain entry is returned after the response is read and then disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the e-mail types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesEmailTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The e-mail type listing mirrors the other listings' five optional filters, and
                // its blocking form offers no cancellation.
                return operations.ApiNskV1ResourcesEmailTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the e-mail types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesEmailTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The five filters keep the shared positional order. The two int? paging values in
                // particular must not be exchanged.
                using (var _result = await operations.ApiNskV1ResourcesEmailTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The e-mail type page is returned as object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides the specified e-mail type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesEmailTypesByEmailTypeCodeGet(this IApiService operations, string emailTypeCode, string cultureCode = default(string))
            {
                // emailTypeCode is required and cultureCode is optional. Both are strings in a
                // fixed order.
                return operations.ApiNskV1ResourcesEmailTypesByEmailTypeCodeGetAsync(emailTypeCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides the specified e-mail type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesEmailTypesByEmailTypeCodeGetAsync(this IApiService operations, string emailTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // emailTypeCode first, cultureCode second; a swap would compile and would query
                // the wrong value.
                using (var _result = await operations.ApiNskV1ResourcesEmailTypesByEmailTypeCodeGetWithHttpMessagesAsync(emailTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The e-mail type entry is returned once read, and the response is disposed
                    // right after.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the external rates.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesExternalRatesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The external rate listing uses the shared filter set. Unset filters reach the
                // service as null.
                return operations.ApiNskV1ResourcesExternalRatesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the external rates.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesExternalRatesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The filter arguments follow the standard order, then null for headers, then the
                // caller's token.
                using (var _result = await operations.ApiNskV1ResourcesExternalRatesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The external rate page is returned as object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides the specified external rate.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesExternalRatesByRateIdGet(this IApiService operations, string rateId, string cultureCode = default(string))
            {
                // rateId is a string here, not a number, so any numeric identifier must be
                // converted to text by the caller.
                return operations.ApiNskV1ResourcesExternalRatesByRateIdGetAsync(rateId, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides the specified external rate.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesExternalRatesByRateIdGetAsync(this IApiService operations, string rateId, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // rateId and cultureCode are both strings passed by position, and the order must
                // match the operation.
                using (var _result = await operations.ApiNskV1ResourcesExternalRatesByRateIdGetWithHttpMessagesAsync(rateId, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The rate entry is returned once the response has been deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the fare types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesFareTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The fare type listing blocks on the asynchronous form and cannot be cancelled
                // from this overload.
                return operations.ApiNskV1ResourcesFareTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the fare types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesFareTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The shared five filters are forwarded unchanged, in their usual order.
                using (var _result = await operations.ApiNskV1ResourcesFareTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The fare type page is returned as object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides the specified fare type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesFareTypesByFareTypeCodeGet(this IApiService operations, string fareTypeCode, string cultureCode = default(string))
            {
                // fareTypeCode is required and is forwarded without normalisation.
                return operations.ApiNskV1ResourcesFareTypesByFareTypeCodeGetAsync(fareTypeCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides the specified fare type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesFareTypesByFareTypeCodeGetAsync(this IApiService operations, string fareTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // fareTypeCode precedes cultureCode. Both are strings, so the order is enforced
                // only by this call.
                using (var _result = await operations.ApiNskV1ResourcesFareTypesByFareTypeCodeGetWithHttpMessagesAsync(fareTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The fare type entry is returned before the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the fees.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesFeesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The fee listing takes the same filters as the other listings, each forwarded as
                // null when omitted.
                return operations.ApiNskV1ResourcesFeesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides a listing of the fees.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesFeesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // startIndex and itemCount keep their positional order so that the requested page
                // window is not inverted.
                using (var _result = await operations.ApiNskV1ResourcesFeesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The fee page is returned as object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides the specified fee.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesFeesByFeeCodeGet(this IApiService operations, string feeCode, string cultureCode = default(string))
            {
                // feeCode is required and cultureCode is optional. A null culture is forwarded as
                // null.
                return operations.ApiNskV1ResourcesFeesByFeeCodeGetAsync(feeCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides the specified fee.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesFeesByFeeCodeGetAsync(this IApiService operations, string feeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // feeCode and cultureCode are both strings passed by position, in the order the
                // operation expects.
                using (var _result = await operations.ApiNskV1ResourcesFeesByFeeCodeGetWithHttpMessagesAsync(feeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The fee entry is returned as object once it has been read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides the details of the specified fee.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesFeesByFeeCodeDetailsGet(this IApiService operations, string feeCode)
            {
                // The fee details call takes only feeCode, with no culture, so the details do not
                // vary with the caller's culture argument.
                return operations.ApiNskV1ResourcesFeesByFeeCodeDetailsGetAsync(feeCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Provides the details of the specified fee.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesFeesByFeeCodeDetailsGetAsync(this IApiService operations, string feeCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only feeCode, null headers and the token are forwarded. There are no optional
                // filters here.
                using (var _result = await operations.ApiNskV1ResourcesFeesByFeeCodeDetailsGetWithHttpMessagesAsync(feeCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The fee details are returned as object after the response has been read and
                    // before it is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Provides a listing of the genders.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1ResourcesGendersGet(this IApiService operations, string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string))
            {
                // As with distribution options, two string eTag arguments travel side by side by
                // position. Keep them in step with the asynchronous signature, because the
                // compiler cannot catch a swap.
                return operations.ApiNskV1ResourcesGendersGetAsync(cultureCode, eTag, startIndex, itemCount, eTag1).GetAwaiter().GetResult();
            }
    }
}
