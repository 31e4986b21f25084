namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CancellationToken = System.Threading.CancellationToken;

    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Station Category
            /// </summary>
            /// <remarks>
            /// Gets a specific Station Category
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCategoryCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesStationCategoriesByStationCategoryCodeGetAsync(this IApiService operations, string stationCategoryCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) lets the continuation run off the caller's synchronization
                // context, so nothing after this await may touch Xamarin.Forms UI objects
                // directly. The null argument sends no custom headers, so callers cannot add
                // headers per request through this overload.
                using (var _result = await operations.ApiNskV1ResourcesStationCategoriesByStationCategoryCodeGetWithHttpMessagesAsync(stationCategoryCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body leaves the using block. The response wrapper, with its status
                    // and headers, is disposed on return, so a caller who needs those must call
                    // the WithHttpMessagesAsync form instead.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Agency Station List
            /// </summary>
            /// <remarks>
            /// Gets a list of agency stations
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesStationsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // This blocks the calling thread until the request completes.
                // GetAwaiter().GetResult() rethrows the original exception rather than an
                // AggregateException, so callers catch the same types as with the async form.
                return operations.ApiNskV1ResourcesStationsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Agency Station List
            /// </summary>
            /// <remarks>
            /// Gets a list of agency stations
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesStationsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The eTag, startIndex and itemCount values are forwarded unchanged, and null
                // leaves each one out of the request. The result is typed object, so the caller
                // must check its runtime type before casting.
                using (var _result = await operations.ApiNskV1ResourcesStationsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed once this returns, so any response headers, such as
                    // a fresh eTag for the next call, are lost here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Station
            /// </summary>
            /// <remarks>
            /// Gets a specific station
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCode'>
            /// The station code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesStationsByStationCodeGet(this IApiService operations, string stationCode, string cultureCode = default(string))
            {
                // This blocks the caller until the lookup finishes. If it is called from the UI
                // thread, the UI freezes for the whole round trip.
                return operations.ApiNskV1ResourcesStationsByStationCodeGetAsync(stationCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Station
            /// </summary>
            /// <remarks>
            /// Gets a specific station
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCode'>
            /// The station code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesStationsByStationCodeGetAsync(this IApiService operations, string stationCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A null cultureCode is passed straight through, so the service decides which
                // culture to use.
                using (var _result = await operations.ApiNskV1ResourcesStationsByStationCodeGetWithHttpMessagesAsync(stationCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Station Details
            /// </summary>
            /// <remarks>
            /// Gets a specific station detail
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCode'>
            /// The station code
            /// </param>
            public static object ApiNskV1ResourcesStationsByStationCodeDetailsGet(this IApiService operations, string stationCode)
            {
                // This is a blocking wrapper with no cancellation token, so the call cannot be
                // cancelled from this overload.
                return operations.ApiNskV1ResourcesStationsByStationCodeDetailsGetAsync(stationCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Station Details
            /// </summary>
            /// <remarks>
            /// Gets a specific station detail
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCode'>
            /// The station code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesStationsByStationCodeDetailsGetAsync(this IApiService operations, string stationCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the station code and the token are passed. This endpoint takes no culture
                // or eTag.
                using (var _result = await operations.ApiNskV1ResourcesStationsByStationCodeDetailsGetWithHttpMessagesAsync(stationCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Station Category Stations
            /// </summary>
            /// <remarks>
            /// Gets a list of station or airports for a station category
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCategoryCode'>
            /// The station category code
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesStationsCategoryByStationCategoryCodeGet(this IApiService operations, string stationCategoryCode, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Arguments keep the same positional order as the async form. Reordering the
                // parameters of either method would silently swap values of the same type, such as
                // cultureCode and eTag.
                return operations.ApiNskV1ResourcesStationsCategoryByStationCategoryCodeGetAsync(stationCategoryCode, activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Station Category Stations
            /// </summary>
            /// <remarks>
            /// Gets a list of station or airports for a station category
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCategoryCode'>
            /// The station category code
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesStationsCategoryByStationCategoryCodeGetAsync(this IApiService operations, string stationCategoryCode, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // stationCategoryCode comes first here and is the only required argument. The
                // other filters default to null and are left to the service.
                using (var _result = await operations.ApiNskV1ResourcesStationsCategoryByStationCategoryCodeGetWithHttpMessagesAsync(stationCategoryCode, activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Subzone List
            /// </summary>
            /// <remarks>
            /// Gets a list of subzone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesSubZonesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // This is a blocking wrapper. Exceptions from the request surface unwrapped, the
                // same as with the async form.
                return operations.ApiNskV1ResourcesSubZonesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Subzone List
            /// </summary>
            /// <remarks>
            /// Gets a list of subzone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesSubZonesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The paging values are nullable ints, so null means not sent, while 0 is sent as
                // a real value.
                using (var _result = await operations.ApiNskV1ResourcesSubZonesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Specific Subzone
            /// </summary>
            /// <remarks>
            /// Gets a specific subzone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='subZoneCode'>
            /// The sub zone code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesSubZonesBySubZoneCodeGet(this IApiService operations, string subZoneCode, string cultureCode = default(string))
            {
                // This blocks until the subzone lookup completes and offers no cancellation.
                return operations.ApiNskV1ResourcesSubZonesBySubZoneCodeGetAsync(subZoneCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Specific Subzone
            /// </summary>
            /// <remarks>
            /// Gets a specific subzone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='subZoneCode'>
            /// The sub zone code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesSubZonesBySubZoneCodeGetAsync(this IApiService operations, string subZoneCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response object is disposed after Body is read, and the returned body stays
                // usable.
                using (var _result = await operations.ApiNskV1ResourcesSubZonesBySubZoneCodeGetWithHttpMessagesAsync(subZoneCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Suffix List
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesSuffixesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // The suffix list uses the same paging and filter arguments as the other list
                // calls, in the same order.
                return operations.ApiNskV1ResourcesSuffixesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Suffix List
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesSuffixesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Dispose runs even if reading the body throws, because of the using block.
                using (var _result = await operations.ApiNskV1ResourcesSuffixesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Specific Suffix
            /// </summary>
            /// <remarks>
            /// Gets a specific suffix
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='suffixCode'>
            /// The suffix code
            /// </param>
            public static object ApiNskV1ResourcesSuffixesBySuffixCodeGet(this IApiService operations, string suffixCode)
            {
                // The suffix lookup takes no culture code, unlike most single-item lookups here.
                return operations.ApiNskV1ResourcesSuffixesBySuffixCodeGetAsync(suffixCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Specific Suffix
            /// </summary>
            /// <remarks>
            /// Gets a specific suffix
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='suffixCode'>
            /// The suffix code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesSuffixesBySuffixCodeGetAsync(this IApiService operations, string suffixCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null for the headers means no extra headers go with this request.
                using (var _result = await operations.ApiNskV1ResourcesSuffixesBySuffixCodeGetWithHttpMessagesAsync(suffixCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// TimeZone List
            /// </summary>
            /// <remarks>
            /// Gets a list of timezone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesTimeZonesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // This blocks the calling thread until the time zone list returns.
                return operations.ApiNskV1ResourcesTimeZonesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// TimeZone List
            /// </summary>
            /// <remarks>
            /// Gets a list of timezone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesTimeZonesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing eTag lets the service compare it with its current version. What comes
                // back for a match is whatever the service returns as the body.
                using (var _result = await operations.ApiNskV1ResourcesTimeZonesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Timezone
            /// </summary>
            /// <remarks>
            /// Gets a specific timezone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='timeZoneCode'>
            /// The time zone code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesTimeZonesByTimeZoneCodeGet(this IApiService operations, string timeZoneCode, string cultureCode = default(string))
            {
                // This is a blocking wrapper around the async time zone lookup.
                return operations.ApiNskV1ResourcesTimeZonesByTimeZoneCodeGetAsync(timeZoneCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Timezone
            /// </summary>
            /// <remarks>
            /// Gets a specific timezone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='timeZoneCode'>
            /// The time zone code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesTimeZonesByTimeZoneCodeGetAsync(this IApiService operations, string timeZoneCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Time zone code and culture are forwarded unchanged, and a null culture is left
                // to the service.
                using (var _result = await operations.ApiNskV1ResourcesTimeZonesByTimeZoneCodeGetWithHttpMessagesAsync(timeZoneCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Title List
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesTitlesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking wrapper, so its exceptions come out unwrapped.
                return operations.ApiNskV1ResourcesTitlesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Title List
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesTitlesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The titles list is forwarded with the same five optional filters as the other
                // lists.
                using (var _result = await operations.ApiNskV1ResourcesTitlesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Specific Title
            /// </summary>
            /// <remarks>
            /// Gets a specific title
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='titleKey'>
            /// The title key
            /// </param>
            public static object ApiNskV1ResourcesTitlesByTitleKeyGet(this IApiService operations, string titleKey)
            {
                // The title lookup is keyed by titleKey, not by a code, and takes no culture.
                return operations.ApiNskV1ResourcesTitlesByTitleKeyGetAsync(titleKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Specific Title
            /// </summary>
            /// <remarks>
            /// Gets a specific title
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='titleKey'>
            /// The title key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesTitlesByTitleKeyGetAsync(this IApiService operations, string titleKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the key and the token are forwarded here.
                using (var _result = await operations.ApiNskV1ResourcesTitlesByTitleKeyGetWithHttpMessagesAsync(titleKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Travel Class List
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesTravelClassesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking wrapper with no cancellation support.
                return operations.ApiNskV1ResourcesTravelClassesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Travel Class List
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesTravelClassesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Travel classes use the shared paging and filter arguments, and null values are
                // omitted.
                using (var _result = await operations.ApiNskV1ResourcesTravelClassesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Specific Travel Class
            /// </summary>
            /// <remarks>
            /// Gets a specific travel class
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='travelClassCode'>
            /// The Travel Class Code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesTravelClassesByTravelClassCodeGet(this IApiService operations, string travelClassCode, string cultureCode = default(string))
            {
                // This blocks until the travel class lookup completes.
                return operations.ApiNskV1ResourcesTravelClassesByTravelClassCodeGetAsync(travelClassCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Specific Travel Class
            /// </summary>
            /// <remarks>
            /// Gets a specific travel class
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='travelClassCode'>
            /// The Travel Class Code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesTravelClassesByTravelClassCodeGetAsync(this IApiService operations, string travelClassCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Culture is optional, and a null value is passed through as is.
                using (var _result = await operations.ApiNskV1ResourcesTravelClassesByTravelClassCodeGetWithHttpMessagesAsync(travelClassCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Zone List
            /// </summary>
            /// <remarks>
            /// Gets a list of zone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            public static object ApiNskV1ResourcesZonesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // This is a blocking wrapper around the zone list call.
                return operations.ApiNskV1ResourcesZonesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Zone List
            /// </summary>
            /// <remarks>
            /// Gets a list of zone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Filter by active only
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Start index of the items to return
            /// </param>
            /// <param name='itemCount'>
            /// The maximum number of items requested
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesZonesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Zone list arguments are forwarded in declaration order, then the headers (null)
                // and the token.
                using (var _result = await operations.ApiNskV1ResourcesZonesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Specific Zone
            /// </summary>
            /// <remarks>
            /// Gets a specific zone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='zoneCode'>
            /// The zone code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesZonesByZoneCodeGet(this IApiService operations, string zoneCode, string cultureCode = default(string))
            {
                // This blocks the caller for the zone lookup.
                return operations.ApiNskV1ResourcesZonesByZoneCodeGetAsync(zoneCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Specific Zone
            /// </summary>
            /// <remarks>
            /// Gets a specific zone
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='zoneCode'>
            /// The zone code
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1ResourcesZonesByZoneCodeGetAsync(this IApiService operations, string zoneCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only Body survives this block, and status and headers are discarded with the
                // response.
                using (var _result = await operations.ApiNskV1ResourcesZonesByZoneCodeGetWithHttpMessagesAsync(zoneCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Seat Availability
            /// </summary>
            /// <remarks>
            /// Gets a list of seats for a regular booking journey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// The journey key. Must be encoded
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Include property look up for a cabin
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1SeatmapsByJourneyKeyGet(this IApiService operations, string journeyKey, bool? includePropertyLookup = default(bool?), string cultureCode = default(string))
            {
                // journeyKey must already be encoded by the caller, because this wrapper passes it
                // on untouched.
                return operations.ApiNskV1SeatmapsByJourneyKeyGetAsync(journeyKey, includePropertyLookup, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Seat Availability
            /// </summary>
            /// <remarks>
            /// Gets a list of seats for a regular booking journey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// The journey key. Must be encoded
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Include property look up for a cabin
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SeatmapsByJourneyKeyGetAsync(this IApiService operations, string journeyKey, bool? includePropertyLookup = default(bool?), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // includePropertyLookup left as null is not sent, so the service default applies.
                using (var _result = await operations.ApiNskV1SeatmapsByJourneyKeyGetWithHttpMessagesAsync(journeyKey, includePropertyLookup, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The seat map body is returned as object, and callers cast it to the expected
                    // model.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking processing fee settings
            /// </summary>
            /// <remarks>
            /// Gets the booking processing fee settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This blocks the caller. All settings calls follow the pattern of an optional
                // eTag plus an optional roleCode.
                return operations.ApiNskV1SettingsBookingGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking processing fee settings
            /// </summary>
            /// <remarks>
            /// Gets the booking processing fee settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A null roleCode is not sent, so the settings come back for whatever role the
                // service assumes.
                using (var _result = await operations.ApiNskV1SettingsBookingGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking Checkin settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Checkin settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingCheckinGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the check-in settings.
                return operations.ApiNskV1SettingsBookingCheckinGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking Checkin settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Checkin settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingCheckinGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag and roleCode are forwarded unchanged.
                using (var _result = await operations.ApiNskV1SettingsBookingCheckinGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking Contact Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Contact Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingContactGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the contact settings.
                return operations.ApiNskV1SettingsBookingContactGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking Contact Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Contact Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingContactGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposal of the response happens after Body is read.
                using (var _result = await operations.ApiNskV1SettingsBookingContactGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking Customer Account Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Customer Account Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingCustomerAccountGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the customer account settings.
                return operations.ApiNskV1SettingsBookingCustomerAccountGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking Customer Account Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Customer Account Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingCustomerAccountGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag and roleCode are forwarded, with no custom headers.
                using (var _result = await operations.ApiNskV1SettingsBookingCustomerAccountGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking fee settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking fee settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingFeeGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the fee settings.
                return operations.ApiNskV1SettingsBookingFeeGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking fee settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking fee settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingFeeGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The returned object's shape depends on the service response and is not checked
                // here.
                using (var _result = await operations.ApiNskV1SettingsBookingFeeGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking Flight Search Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Flight Search Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingFlightSearchGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the flight search settings.
                return operations.ApiNskV1SettingsBookingFlightSearchGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking Flight Search Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Flight Search Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingFlightSearchGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Arguments are forwarded in the fixed order eTag, roleCode, headers, token.
                using (var _result = await operations.ApiNskV1SettingsBookingFlightSearchGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking Passenger Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Passenger Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingPassengerGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the passenger settings.
                return operations.ApiNskV1SettingsBookingPassengerGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking Passenger Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking Passenger Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingPassengerGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body is kept, and the response is disposed afterward.
                using (var _result = await operations.ApiNskV1SettingsBookingPassengerGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking reserve flights Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking reserve flights Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsBookingReserveFlightsGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the reserve flights settings.
                return operations.ApiNskV1SettingsBookingReserveFlightsGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking reserve flights Settings
            /// </summary>
            /// <remarks>
            /// Gets the Booking reserve flights Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsBookingReserveFlightsGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag and roleCode are forwarded unchanged.
                using (var _result = await operations.ApiNskV1SettingsBookingReserveFlightsGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Application Logon Settings
            /// </summary>
            /// <remarks>
            /// Gets the Application Logon Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsGeneralApplicationLogonGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the logon settings.
                return operations.ApiNskV1SettingsGeneralApplicationLogonGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Application Logon Settings
            /// </summary>
            /// <remarks>
            /// Gets the Application Logon Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsGeneralApplicationLogonGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent, only eTag and roleCode.
                using (var _result = await operations.ApiNskV1SettingsGeneralApplicationLogonGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// All codes
            /// </summary>
            /// <remarks>
            /// Gets a list of all the code tables in a single call
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsGeneralCodesGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This blocks for a single call that returns all code tables, which may be a large
                // body.
                return operations.ApiNskV1SettingsGeneralCodesGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// All codes
            /// </summary>
            /// <remarks>
            /// Gets a list of all the code tables in a single call
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsGeneralCodesGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag is forwarded so that repeated fetches of the code tables can be compared by
                // the service.
                using (var _result = await operations.ApiNskV1SettingsGeneralCodesGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Session Settings
            /// </summary>
            /// <remarks>
            /// Gets the Session Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            public static object ApiNskV1SettingsGeneralSessionGet(this IApiService operations, string eTag = default(string), string roleCode = default(string))
            {
                // This is a blocking wrapper for the session settings.
                return operations.ApiNskV1SettingsGeneralSessionGetAsync(eTag, roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Session Settings
            /// </summary>
            /// <remarks>
            /// Gets the Session Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='roleCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsGeneralSessionGetAsync(this IApiService operations, string eTag = default(string), string roleCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body is returned from the disposed response.
                using (var _result = await operations.ApiNskV1SettingsGeneralSessionGetWithHttpMessagesAsync(eTag, roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Payment, Explicit Method settings
            /// </summary>
            /// <remarks>
            /// Gets the Payment settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            public static object ApiNskV1SettingsPaymentGet(this IApiService operations, string eTag = default(string))
            {
                // Payment settings take no roleCode, only eTag.
                return operations.ApiNskV1SettingsPaymentGetAsync(eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Payment, Explicit Method settings
            /// </summary>
            /// <remarks>
            /// Gets the Payment settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsPaymentGetAsync(this IApiService operations, string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag is forwarded alone, followed by null headers and the token.
                using (var _result = await operations.ApiNskV1SettingsPaymentGetWithHttpMessagesAsync(eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// User Agency Settings
            /// </summary>
            /// <remarks>
            /// Gets the User Agency Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            public static object ApiNskV1SettingsUserAgencyCreationGet(this IApiService operations, string eTag = default(string))
            {
                // This is a blocking wrapper with only eTag.
                return operations.ApiNskV1SettingsUserAgencyCreationGetAsync(eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// User Agency Settings
            /// </summary>
            /// <remarks>
            /// Gets the User Agency Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsUserAgencyCreationGetAsync(this IApiService operations, string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No roleCode applies to this endpoint, so only eTag is forwarded.
                using (var _result = await operations.ApiNskV1SettingsUserAgencyCreationGetWithHttpMessagesAsync(eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// User Customer Account Settings
            /// </summary>
            /// <remarks>
            /// Gets the User Customer Account Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            public static object ApiNskV1SettingsUserCustomerCreationGet(this IApiService operations, string eTag = default(string))
            {
                // This is a blocking wrapper with only eTag.
                return operations.ApiNskV1SettingsUserCustomerCreationGetAsync(eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// User Customer Account Settings
            /// </summary>
            /// <remarks>
            /// Gets the User Customer Account Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1SettingsUserCustomerCreationGetAsync(this IApiService operations, string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag is forwarded alone.
                using (var _result = await operations.ApiNskV1SettingsUserCustomerCreationGetWithHttpMessagesAsync(eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Booking (Sell) Trip
            /// </summary>
            /// <remarks>
            /// Request to book a one-way or round-trip with different itineraries for
            /// different passengers.
            ///
            /// **Territory**
            ///
            /// API will retrieve the territory using the following sequence:
            ///
            /// First it will look at the Station records of the departure station of the
            /// bookings to determine if a territory has been assigned.
            /// If not, it will see if a Territory value have been passed in the header *(see
            /// General Info topic)*.
            /// If none of the above exists, then the API will default it to US.
            ///
            ///
            /// **Price Location**
            ///
            /// API will retrieve the Price Location value by looking at the Accept-Language
            /// value set in the header *(see Headers values in the add'l Info on relevant
            /// topics section)*. Otherwise it will default it to the XXX location.
            ///
            /// **Data Source**
            ///
            /// An optional report information header exists for the data source (DS)
            /// parameter. If the DS parameter does not exist, then API will default it as a
            /// Normal sell data source which are for flights scheduled in less than 20 days
            /// or beyond 20 days within the Flight Permanence Period (flight permanence
            /// period expressed in days exists in the API configuration).
            ///
            /// *Allow Infants without Seat*
            ///
            /// Infants are allowed without seat assignment Allow Infants without seat (\bool)
            /// parameter, if flag is true then the API will ignore the infant seat and will
            /// assume the INF ticket as equivalent SSRs for MIN and BIN from inventory
            /// perspective. If the AllowInfantWitoutSeat (bool) is set to false then the API
            /// will treat INF Tickets as independent which means the infant passenger will be
            /// treated as seated.
            ///
            ///
            /// *Exchange and Refund Rules*
            ///
            /// Exchange and Refund and Exchange rule text is returned in the response of Sell
            /// Request to the caller. In case of Web and Mobile, according to Policy,
            /// applicable conditions must be shown to the customer before completing the
            /// transaction.
            ///
            ///
            /// *Account Ownership*
            ///
            /// During a Sell Request, user must reserve account balance under his or her own
            /// account. Debiting account balance from other account through impersonation is
            /// not allowed. In case user holds a parent account (Agency) and tries to Sell on
            /// behalf of its child account (Customer), Agency account must be used for
            /// reserving payments and Customer account will be used to restrict and identify
            /// sales source for customer.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Request to a sellTrip operation.
            /// </param>
            public static object ApiNskV1TripPost(this IApiService operations, BookingSellRequest request = default(BookingSellRequest))
            {
                // This blocks until the sell request finishes. A null request is allowed by the
                // signature and passed on as is.
                return operations.ApiNskV1TripPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Booking (Sell) Trip
            /// </summary>
            /// <remarks>
            /// Request to book a one-way or round-trip with different itineraries for
            /// different passengers.
            ///
            /// **Territory**
            ///
            /// API will retrieve the territory using the following sequence:
            ///
            /// First it will look at the Station records of the departure station of the
            /// bookings to determine if a territory has been assigned.
            /// If not, it will see if a Territory value have been passed in the header *(see
            /// General Info topic)*.
            /// If none of the above exists, then the API will default it to US.
            ///
            ///
            /// **Price Location**
            ///
            /// API will retrieve the Price Location value by looking at the Accept-Language
            /// value set in the header *(see Headers values in the add'l Info on relevant
            /// topics section)*. Otherwise it will default it to the XXX location.
            ///
            /// **Data Source**
            ///
            /// An optional report information header exists for the data source (DS)
            /// parameter. If the DS parameter does not exist, then API will default it as a
            /// Normal sell data source which are for flights scheduled in less than 20 days
            /// or beyond 20 days within the Flight Permanence Period (flight permanence
            /// period expressed in days exists in the API configuration).
            ///
            /// *Allow Infants without Seat*
            ///
            /// Infants are allowed without seat assignment Allow Infants without seat (\bool)
            /// parameter, if flag is true then the API will ignore the infant seat and will
            /// assume the INF ticket as equivalent SSRs for MIN and BIN from inventory
            /// perspective. If the AllowInfantWitoutSeat (bool) is set to false then the API
            /// will treat INF Tickets as independent which means the infant passenger will be
            /// treated as seated.
            ///
            ///
            /// *Exchange and Refund Rules*
            ///
            /// Exchange and Refund and Exchange rule text is returned in the response of Sell
            /// Request to the caller. In case of Web and Mobile, according to Policy,
            /// applicable conditions must be shown to the customer before completing the
            /// transaction.
            ///
            ///
            /// *Account Ownership*
            ///
            /// During a Sell Request, user must reserve account balance under his or her own
            /// account. Debiting account balance from other account through impersonation is
            /// not allowed. In case user holds a parent account (Agency) and tries to Sell on
            /// behalf of its child account (Customer), Agency account must be used for
            /// reserving payments and Customer account will be used to restrict and identify
            /// sales source for customer.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Request to a sellTrip operation.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripPostAsync(this IApiService operations, BookingSellRequest request = default(BookingSellRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request object is sent as given, and no validation of the sell request
                // happens in this wrapper.
                using (var _result = await operations.ApiNskV1TripPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The sell response, including any rule text, is returned untyped, and the
                    // caller must cast it to read it.
                    return _result.Body;
                }
            }
    }
}
