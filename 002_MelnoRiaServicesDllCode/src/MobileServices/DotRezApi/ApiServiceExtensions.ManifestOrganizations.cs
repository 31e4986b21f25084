namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
    using Microsoft.Rest;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;
    using CancellationToken = System.Threading.CancellationToken;

    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Get booking details by document number.
            /// </summary>
            /// <remarks>
            /// Either documentNumber OR any one of the filters is mandatory.
            /// Filters to be provided as query parameters.
            /// </remarks>
            /// <param name='documentDocumentNumber'>
            /// Document number
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// Document type code
            /// </param>
            /// <param name='filtersPageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// Ex: 872 (numeric) (six chars)
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// Ex: 2012-03-19
            /// </param>
            /// <param name='filtersDestination'>
            /// Ex: DEL (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersOrigin'>
            /// Ex: AMD (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsSearchByDocumentGetAsync(this IApiService operations, string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument is the custom-headers dictionary; no extra headers are sent.
                // The using block disposes the HttpOperationResponse, which releases the
                // underlying request and response messages. Only the body survives, so status code
                // and headers are not available to callers of this wrapper.
                using (var _result = await operations.ApiNskV1BookingsSearchByDocumentGetWithHttpMessagesAsync(documentDocumentNumber, documentDocumentTypeCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // This is the deserialized body only. A non-success status is expected to
                    // surface as an exception from the call above, not as a null here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get booking details by email address.
            /// </summary>
            /// <remarks>
            /// Either emailAddress OR any one of the filters is mandatory.
            /// Filters to be provided as query param.
            /// </remarks>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='agentId'>
            /// Agent Id
            /// </param>
            /// <param name='phoneticSearch'>
            /// Perform phonetic search. Value - true,false
            /// </param>
            /// <param name='filtersPageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// Ex: 872 (numeric) (six chars)
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// Ex: 2012-03-19
            /// </param>
            /// <param name='filtersDestination'>
            /// Ex: DEL (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersOrigin'>
            /// Ex: AMD (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static object ApiNskV1BookingsSearchByEmailGet(this IApiService operations, string emailAddress = default(string), long? agentId = default(long?), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
                // rethrows the original exception, such as HttpOperationException, rather than
                // wrapping it in an AggregateException, so callers catch the same types as with
                // the async form. This form takes no cancellation token, so the call runs until
                // the service answers or the client times out.
                return operations.ApiNskV1BookingsSearchByEmailGetAsync(emailAddress, agentId, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get booking details by email address.
            /// </summary>
            /// <remarks>
            /// Either emailAddress OR any one of the filters is mandatory.
            /// Filters to be provided as query param.
            /// </remarks>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='agentId'>
            /// Agent Id
            /// </param>
            /// <param name='phoneticSearch'>
            /// Perform phonetic search. Value - true,false
            /// </param>
            /// <param name='filtersPageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// Ex: 872 (numeric) (six chars)
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// Ex: 2012-03-19
            /// </param>
            /// <param name='filtersDestination'>
            /// Ex: DEL (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersOrigin'>
            /// Ex: AMD (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsSearchByEmailGetAsync(this IApiService operations, string emailAddress = default(string), long? agentId = default(long?), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) resumes on a pool thread instead of the caller's
                // synchronization context. The blocking wrapper above depends on this: it holds
                // its thread in GetResult(), and a continuation that needed that same context
                // would never run. Keep it on every await in this class.
                using (var _result = await operations.ApiNskV1BookingsSearchByEmailGetWithHttpMessagesAsync(emailAddress, agentId, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is deserialized before the response is disposed, so it is still
                    // usable after the using block ends. The returned type is object because the
                    // type depends on the status code, so callers must cast or inspect it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get booking details by last name.
            /// </summary>
            /// <remarks>
            /// Either lastName OR any one of the filters is mandatory.
            /// Filters to be provided as query param.
            /// </remarks>
            /// <param name='lastName'>
            /// Passenger's last name.
            /// </param>
            /// <param name='firstName'>
            /// Passenger's first name.
            /// </param>
            /// <param name='phoneticSearch'>
            /// Perform phonetic search. Value - true,false
            /// </param>
            /// <param name='filtersPageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// Ex: 872 (numeric) (six chars)
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// Ex: 2012-03-19
            /// </param>
            /// <param name='filtersDestination'>
            /// Ex: DEL (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersOrigin'>
            /// Ex: AMD (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static object ApiNskV1BookingsSearchByLastNameGet(this IApiService operations, string lastName = default(string), string firstName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // This blocks like the other synchronous wrappers and cannot be cancelled. The
                // arguments are passed by position, and most of them are strings, so swapping two
                // of them still compiles. Keep their order identical to the async signature.
                return operations.ApiNskV1BookingsSearchByLastNameGetAsync(lastName, firstName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get booking details by last name.
            /// </summary>
            /// <remarks>
            /// Either lastName OR any one of the filters is mandatory.
            /// Filters to be provided as query param.
            /// </remarks>
            /// <param name='lastName'>
            /// Passenger's last name.
            /// </param>
            /// <param name='firstName'>
            /// Passenger's first name.
            /// </param>
            /// <param name='phoneticSearch'>
            /// Perform phonetic search. Value - true,false
            /// </param>
            /// <param name='filtersPageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// Ex: 872 (numeric) (six chars)
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// Ex: 2012-03-19
            /// </param>
            /// <param name='filtersDestination'>
            /// Ex: DEL (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersOrigin'>
            /// Ex: AMD (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsSearchByLastNameGetAsync(this IApiService operations, string lastName = default(string), string firstName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The eleven query values are forwarded in the same positional order as the HTTP
                // method's parameters, followed by null for custom headers. Null or absent filters
                // are passed through unchanged; whether a search with neither lastName nor any
                // filter is rejected is left to the service.
                using (var _result = await operations.ApiNskV1BookingsSearchByLastNameGetWithHttpMessagesAsync(lastName, firstName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response object is disposed on leaving the block; the deserialized body
                    // is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get booking details by phone number.
            /// </summary>
            /// <remarks>
            /// Either phoneNumber OR any one of the filters is mandatory.
            /// Filters to be provided as query param.
            /// </remarks>
            /// <param name='phoneNumber'>
            /// Exclude hyphens (-) &amp; underscore character or any other special characters
            /// </param>
            /// <param name='agentId'>
            /// Agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='filtersPageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// Ex: 872 (numeric) (six chars)
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// Ex: 2012-03-19
            /// </param>
            /// <param name='filtersDestination'>
            /// Ex: DEL (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersOrigin'>
            /// Ex: AMD (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static object ApiNskV1BookingsSearchByPhoneGet(this IApiService operations, string phoneNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // Blocks until the phone search completes. Exceptions propagate unwrapped.
                return operations.ApiNskV1BookingsSearchByPhoneGetAsync(phoneNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get booking details by phone number.
            /// </summary>
            /// <remarks>
            /// Either phoneNumber OR any one of the filters is mandatory.
            /// Filters to be provided as query param.
            /// </remarks>
            /// <param name='phoneNumber'>
            /// Exclude hyphens (-) &amp; underscore character or any other special characters
            /// </param>
            /// <param name='agentId'>
            /// Agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='filtersPageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// Ex: 872 (numeric) (six chars)
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// Ex: 2012-03-19
            /// </param>
            /// <param name='filtersDestination'>
            /// Ex: DEL (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersOrigin'>
            /// Ex: AMD (alphabetic) (three chars)
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsSearchByPhoneGetAsync(this IApiService operations, string phoneNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // agentId is a nullable long and organizationCode a string here, which differs
                // from the email search, where a bool? follows agentId. Copying an argument list
                // between these wrappers needs care.
                using (var _result = await operations.ApiNskV1BookingsSearchByPhoneGetWithHttpMessagesAsync(phoneNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only; the HTTP status and headers are discarded with the
                    // disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get booking details by record locator.
            /// </summary>
            /// <remarks>
            /// RecordLocator is mandatory. Filters are optional.
            /// </remarks>
            /// <param name='recordLocator'>
            /// </param>
            /// <param name='pageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='sourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='organizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='searchArchive'>
            /// </param>
            public static object ApiNskV1BookingsSearchByRecordLocatorGet(this IApiService operations, string recordLocator = default(string), int? pageSize = default(int?), string sourceOrganization = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?))
            {
                // This is a synchronous form of the record-locator search. pageSize is forwarded
                // as given, with no clamping to the documented 10–20 range in this layer.
                return operations.ApiNskV1BookingsSearchByRecordLocatorGetAsync(recordLocator, pageSize, sourceOrganization, organizationGroupCode, searchArchive).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get booking details by record locator.
            /// </summary>
            /// <remarks>
            /// RecordLocator is mandatory. Filters are optional.
            /// </remarks>
            /// <param name='recordLocator'>
            /// </param>
            /// <param name='pageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='sourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='organizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='searchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsSearchByRecordLocatorGetAsync(this IApiService operations, string recordLocator = default(string), int? pageSize = default(int?), string sourceOrganization = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // recordLocator defaults to null even though the remarks call it mandatory.
                // Nothing here enforces it, so any check lies in the method being called or in the
                // service.
                using (var _result = await operations.ApiNskV1BookingsSearchByRecordLocatorGetWithHttpMessagesAsync(recordLocator, pageSize, sourceOrganization, organizationGroupCode, searchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned after deserialization, before the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get booking details by third party record locator.
            /// </summary>
            /// <remarks>
            /// Third Party recordLocator is mandatory. Filters are optional.
            /// Ex: /booking-api/nsk/v1/bookings/search/byThirdPartyRecordLocator?systemCode=QF&amp;recordLocator=T
            /// FWLR
            /// </remarks>
            /// <param name='systemCode'>
            /// </param>
            /// <param name='agentId'>
            /// Agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='recordLocator'>
            /// </param>
            /// <param name='pageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='sourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='organizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='searchArchive'>
            /// </param>
            public static object ApiNskV1BookingsSearchByThirdPartyRecordLocatorGet(this IApiService operations, string systemCode = default(string), long? agentId = default(long?), string organizationCode = default(string), string recordLocator = default(string), int? pageSize = default(int?), string sourceOrganization = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?))
            {
                // This blocks the thread. Argument order is systemCode, agentId, organizationCode,
                // recordLocator, then the paging filters, and must match the async overload.
                return operations.ApiNskV1BookingsSearchByThirdPartyRecordLocatorGetAsync(systemCode, agentId, organizationCode, recordLocator, pageSize, sourceOrganization, organizationGroupCode, searchArchive).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get booking details by third party record locator.
            /// </summary>
            /// <remarks>
            /// Third Party recordLocator is mandatory. Filters are optional.
            /// Ex: /booking-api/nsk/v1/bookings/search/byThirdPartyRecordLocator?systemCode=QF&amp;recordLocator=T
            /// FWLR
            /// </remarks>
            /// <param name='systemCode'>
            /// </param>
            /// <param name='agentId'>
            /// Agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='recordLocator'>
            /// </param>
            /// <param name='pageSize'>
            /// Default: 10
            /// Page size should be between 10 and 20
            /// </param>
            /// <param name='sourceOrganization'>
            /// Ex: nsk,B6,9W,TZ
            /// </param>
            /// <param name='organizationGroupCode'>
            /// Ex: GROUP1
            /// </param>
            /// <param name='searchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsSearchByThirdPartyRecordLocatorGetAsync(this IApiService operations, string systemCode = default(string), long? agentId = default(long?), string organizationCode = default(string), string recordLocator = default(string), int? pageSize = default(int?), string sourceOrganization = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument stands for custom headers. The cancellation token is passed
                // through so that the caller can abort the HTTP request.
                using (var _result = await operations.ApiNskV1BookingsSearchByThirdPartyRecordLocatorGetWithHttpMessagesAsync(systemCode, agentId, organizationCode, recordLocator, pageSize, sourceOrganization, organizationGroupCode, searchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the deserialized body as object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Perform conversion between two currencies.
            /// </summary>
            /// <remarks>
            /// Currency conversion based on latest effective time.
            /// </remarks>
            /// <param name='fromCurrencyCode'>
            /// ISO 4217 currency code.
            /// </param>
            /// <param name='toCurrencyCode'>
            /// ISO 4217 currency code.
            /// </param>
            /// <param name='amount'>
            /// </param>
            public static object ApiNskV1CurrencyConverterGet(this IApiService operations, string fromCurrencyCode = default(string), string toCurrencyCode = default(string), double? amount = default(double?))
            {
                // amount is a nullable double and is forwarded as is. Binary floating point cannot
                // hold every decimal amount exactly; 0.1, for example, is stored as a nearby
                // value, so results may need rounding by the caller.
                return operations.ApiNskV1CurrencyConverterGetAsync(fromCurrencyCode, toCurrencyCode, amount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Perform conversion between two currencies.
            /// </summary>
            /// <remarks>
            /// Currency conversion based on latest effective time.
            /// </remarks>
            /// <param name='fromCurrencyCode'>
            /// ISO 4217 currency code.
            /// </param>
            /// <param name='toCurrencyCode'>
            /// ISO 4217 currency code.
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1CurrencyConverterGetAsync(this IApiService operations, string fromCurrencyCode = default(string), string toCurrencyCode = default(string), double? amount = default(double?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The currency codes are forwarded unvalidated. The remarks say the service uses
                // the latest effective rate, so two calls with the same input may return different
                // amounts.
                using (var _result = await operations.ApiNskV1CurrencyConverterGetWithHttpMessagesAsync(fromCurrencyCode, toCurrencyCode, amount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the conversion result body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get fare rule by fareKey
            /// </summary>
            /// <remarks>
            /// Ex:
            /// 
            ///        Brief Domestic  Non-refundable  Given your own fare key value, make sure the value is
            ///         valid and not expired.
            ///         When using special characters, if fareKey includes the '+',
            ///         it must be encoded as %2B.
            /// </remarks>
            /// <param name='fareKey'>
            /// </param>
            public static object ApiNskV1FareRulesByFareKeyGet(this IApiService operations, string fareKey)
            {
                // fareKey has no default, unlike the search filters, because it forms part of the
                // request path. The remarks require a '+' to appear as %2B; whether the layer
                // below escapes it is not decided here, so pass it as the method being called
                // expects.
                return operations.ApiNskV1FareRulesByFareKeyGetAsync(fareKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get fare rule by fareKey
            /// </summary>
            /// <remarks>
            /// Ex:
            /// 
            ///        Brief Domestic  Non-refundable  Given your own fare key value, make sure the value is
            ///         valid and not expired.
            ///         When using special characters, if fareKey includes the '+',
            ///         it must be encoded as %2B.
            /// </remarks>
            /// <param name='fareKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1FareRulesByFareKeyGetAsync(this IApiService operations, string fareKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The fare key is forwarded unchanged. Any encoding it needs must already be
                // present or be applied by the method being called.
                using (var _result = await operations.ApiNskV1FareRulesByFareKeyGetWithHttpMessagesAsync(fareKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the fare-rule body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search Manifest by flight leg
            /// </summary>
            /// <remarks>
            /// The API response includes manifest details for passengers.
            /// Filters: Page Size (8-20), Last manifest identifier to paginate
            /// the data
            /// </remarks>
            /// <param name='origin'>
            /// optional, ex: MAA
            /// </param>
            /// <param name='destination'>
            /// optional, ex: DEL
            /// </param>
            /// <param name='beginDate'>
            /// optional, ex: 2012-12-22
            /// </param>
            /// <param name='identifier'>
            /// optional, ex: 872
            /// </param>
            /// <param name='carrierCode'>
            /// optional, ex: GO
            /// </param>
            /// <param name='flightType'>
            /// optional, ex: Charter | Ex_Flight_Access | Revenue
            /// </param>
            public static object ApiNskV1ManifestGet(this IApiService operations, string origin = default(string), string destination = default(string), System.DateTime? beginDate = default(System.DateTime?), string identifier = default(string), string carrierCode = default(string), string flightType = default(string))
            {
                // Every filter is optional and defaults to null. This form blocks and cannot be
                // cancelled.
                return operations.ApiNskV1ManifestGetAsync(origin, destination, beginDate, identifier, carrierCode, flightType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search Manifest by flight leg
            /// </summary>
            /// <remarks>
            /// The API response includes manifest details for passengers.
            /// Filters: Page Size (8-20), Last manifest identifier to paginate
            /// the data
            /// </remarks>
            /// <param name='origin'>
            /// optional, ex: MAA
            /// </param>
            /// <param name='destination'>
            /// optional, ex: DEL
            /// </param>
            /// <param name='beginDate'>
            /// optional, ex: 2012-12-22
            /// </param>
            /// <param name='identifier'>
            /// optional, ex: 872
            /// </param>
            /// <param name='carrierCode'>
            /// optional, ex: GO
            /// </param>
            /// <param name='flightType'>
            /// optional, ex: Charter | Ex_Flight_Access | Revenue
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ManifestGetAsync(this IApiService operations, string origin = default(string), string destination = default(string), System.DateTime? beginDate = default(System.DateTime?), string identifier = default(string), string carrierCode = default(string), string flightType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // beginDate is a nullable DateTime. How its time and kind are formatted into the
                // query is decided by the method being called, not here.
                using (var _result = await operations.ApiNskV1ManifestGetWithHttpMessagesAsync(origin, destination, beginDate, identifier, carrierCode, flightType, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the manifest body; paging, per the remarks, is driven by values in
                    // that body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search manifest by flight leg key.
            /// </summary>
            /// <remarks>
            /// The API response includes manifest details for passengers.
            /// </remarks>
            /// <param name='legKey'>
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            public static object ApiNskV1ManifestByLegKeyPost(this IApiService operations, string legKey, ManifestRequestBase request = default(ManifestRequestBase))
            {
                // legKey is required and positional; request may be null, and then no body content
                // is supplied by this wrapper.
                return operations.ApiNskV1ManifestByLegKeyPostAsync(legKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search manifest by flight leg key.
            /// </summary>
            /// <remarks>
            /// The API response includes manifest details for passengers.
            /// </remarks>
            /// <param name='legKey'>
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ManifestByLegKeyPostAsync(this IApiService operations, string legKey, ManifestRequestBase request = default(ManifestRequestBase), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A null request is forwarded as null, so any default manifest options come from
                // the service.
                using (var _result = await operations.ApiNskV1ManifestByLegKeyPostWithHttpMessagesAsync(legKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the manifest body from the POST.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get passenger details for flight manifest by flight leg key.
            /// </summary>
            /// <param name='legKey'>
            /// </param>
            public static object ApiNskV1ManifestByLegKeyPassengerDetailsGet(this IApiService operations, string legKey)
            {
                // Blocks until the passenger details are returned.
                return operations.ApiNskV1ManifestByLegKeyPassengerDetailsGetAsync(legKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get passenger details for flight manifest by flight leg key.
            /// </summary>
            /// <param name='legKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ManifestByLegKeyPassengerDetailsGetAsync(this IApiService operations, string legKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards legKey with no custom headers.
                using (var _result = await operations.ApiNskV1ManifestByLegKeyPassengerDetailsGetWithHttpMessagesAsync(legKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the passenger-details body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get passenger seat assignments for flight manifest by flight leg key.
            /// </summary>
            /// <param name='legKey'>
            /// </param>
            public static object ApiNskV1ManifestByLegKeyPassengerSeatAssignmentsGet(this IApiService operations, string legKey)
            {
                // Blocks until the seat assignments are returned.
                return operations.ApiNskV1ManifestByLegKeyPassengerSeatAssignmentsGetAsync(legKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get passenger seat assignments for flight manifest by flight leg key.
            /// </summary>
            /// <param name='legKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ManifestByLegKeyPassengerSeatAssignmentsGetAsync(this IApiService operations, string legKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards legKey with no custom headers.
                using (var _result = await operations.ApiNskV1ManifestByLegKeyPassengerSeatAssignmentsGetWithHttpMessagesAsync(legKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the seat-assignment body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search organization details by criteria.
            /// </summary>
            /// <remarks>
            /// Returns multiple organization details based on search criteria.
            /// </remarks>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='type'>
            /// Ex: Airline, Diversified, Other
            /// </param>
            /// <param name='status'>
            /// Ex: Active, Inactive
            /// </param>
            /// <param name='parentOrganizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='companyName'>
            /// Ex: Airline
            /// </param>
            /// <param name='city'>
            /// Ex: Hyderabad
            /// </param>
            /// <param name='postalCode'>
            /// Ex: 500081
            /// </param>
            /// <param name='lastOrganizationCode'>
            /// Ex: Z7
            /// </param>
            /// <param name='pageSize'>
            /// Ex: 10, 15, 20
            /// </param>
            /// <param name='matchCriteriaOrganizationCode'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaParentOrganizationCode'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaCompanyName'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaCity'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaPostalCode'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            public static object ApiNskV1OrganizationsGet(this IApiService operations, string organizationCode = default(string), string type = default(string), string status = default(string), string parentOrganizationCode = default(string), string companyName = default(string), string city = default(string), string postalCode = default(string), string lastOrganizationCode = default(string), int? pageSize = default(int?), string matchCriteriaOrganizationCode = default(string), string matchCriteriaParentOrganizationCode = default(string), string matchCriteriaCompanyName = default(string), string matchCriteriaCity = default(string), string matchCriteriaPostalCode = default(string))
            {
                // This takes fourteen optional values, twelve of them strings, all passed by
                // position. A reordered argument compiles silently and sends a value under the
                // wrong query name.
                return operations.ApiNskV1OrganizationsGetAsync(organizationCode, type, status, parentOrganizationCode, companyName, city, postalCode, lastOrganizationCode, pageSize, matchCriteriaOrganizationCode, matchCriteriaParentOrganizationCode, matchCriteriaCompanyName, matchCriteriaCity, matchCriteriaPostalCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search organization details by criteria.
            /// </summary>
            /// <remarks>
            /// Returns multiple organization details based on search criteria.
            /// </remarks>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='type'>
            /// Ex: Airline, Diversified, Other
            /// </param>
            /// <param name='status'>
            /// Ex: Active, Inactive
            /// </param>
            /// <param name='parentOrganizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='companyName'>
            /// Ex: Airline
            /// </param>
            /// <param name='city'>
            /// Ex: Hyderabad
            /// </param>
            /// <param name='postalCode'>
            /// Ex: 500081
            /// </param>
            /// <param name='lastOrganizationCode'>
            /// Ex: Z7
            /// </param>
            /// <param name='pageSize'>
            /// Ex: 10, 15, 20
            /// </param>
            /// <param name='matchCriteriaOrganizationCode'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaParentOrganizationCode'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaCompanyName'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaCity'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='matchCriteriaPostalCode'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1OrganizationsGetAsync(this IApiService operations, string organizationCode = default(string), string type = default(string), string status = default(string), string parentOrganizationCode = default(string), string companyName = default(string), string city = default(string), string postalCode = default(string), string lastOrganizationCode = default(string), int? pageSize = default(int?), string matchCriteriaOrganizationCode = default(string), string matchCriteriaParentOrganizationCode = default(string), string matchCriteriaCompanyName = default(string), string matchCriteriaCity = default(string), string matchCriteriaPostalCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // lastOrganizationCode and pageSize together page through results. Pass the last
                // code from the previous page to continue.
                using (var _result = await operations.ApiNskV1OrganizationsGetWithHttpMessagesAsync(organizationCode, type, status, parentOrganizationCode, companyName, city, postalCode, lastOrganizationCode, pageSize, matchCriteriaOrganizationCode, matchCriteriaParentOrganizationCode, matchCriteriaCompanyName, matchCriteriaCity, matchCriteriaPostalCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the organization list body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search details for one organization by organization code.
            /// </summary>
            /// <remarks>
            /// Returns details for one organization. For example
            /// /api/nsk/v1/organizations/QF
            /// </remarks>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            public static object ApiNskV1OrganizationsByOrganizationCodeGet(this IApiService operations, string organizationCode)
            {
                // organizationCode is part of the path and is required.
                return operations.ApiNskV1OrganizationsByOrganizationCodeGetAsync(organizationCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search details for one organization by organization code.
            /// </summary>
            /// <remarks>
            /// Returns details for one organization. For example
            /// /api/nsk/v1/organizations/QF
            /// </remarks>
            /// <param name='organizationCode'>
            /// Ex: QF
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1OrganizationsByOrganizationCodeGetAsync(this IApiService operations, string organizationCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the code with no custom headers.
                using (var _result = await operations.ApiNskV1OrganizationsByOrganizationCodeGetWithHttpMessagesAsync(organizationCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the single-organization body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search all organization groups.
            /// </summary>
            /// <remarks>
            /// Returns all the organization groups.
            /// </remarks>
            public static object ApiNskV1OrganizationsGroupsGet(this IApiService operations)
            {
                // This takes no arguments and blocks until all groups are returned.
                return operations.ApiNskV1OrganizationsGroupsGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search all organization groups.
            /// </summary>
            /// <remarks>
            /// Returns all the organization groups.
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1OrganizationsGroupsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The only arguments are null custom headers and the token.
                using (var _result = await operations.ApiNskV1OrganizationsGroupsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the group list body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search organization group details by group code.
            /// </summary>
            /// <remarks>
            /// Returns all relavent organization details for the
            /// organization group code.
            /// </remarks>
            /// <param name='organizationGroupCode'>
            /// Ex: DEVLab
            /// </param>
            public static object ApiNskV1OrganizationsGroupsByOrganizationGroupCodeGet(this IApiService operations, string organizationGroupCode)
            {
                // Blocks until the group lookup completes.
                return operations.ApiNskV1OrganizationsGroupsByOrganizationGroupCodeGetAsync(organizationGroupCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search organization group details by group code.
            /// </summary>
            /// <remarks>
            /// Returns all relavent organization details for the
            /// organization group code.
            /// </remarks>
            /// <param name='organizationGroupCode'>
            /// Ex: DEVLab
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1OrganizationsGroupsByOrganizationGroupCodeGetAsync(this IApiService operations, string organizationGroupCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The group code is forwarded as the path value.
                using (var _result = await operations.ApiNskV1OrganizationsGroupsByOrganizationGroupCodeGetWithHttpMessagesAsync(organizationGroupCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the group details body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search persons by criteria.
            /// </summary>
            /// <remarks>
            /// Returns multiple person details based on search criteria.
            /// </remarks>
            /// <param name='firstName'>
            /// Ex: First name
            /// </param>
            /// <param name='lastName'>
            /// Ex: Last name
            /// </param>
            /// <param name='firstNameMatching'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='customerNumber'>
            /// Ex: MYBNR
            /// </param>
            /// <param name='phoneNumber'>
            /// Phone number
            /// </param>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='programNumber'>
            /// Ex: 9999777
            /// </param>
            /// <param name='programCode'>
            /// Ex: GV
            /// </param>
            /// <param name='type'>
            /// Ex: Individual, Organization
            /// </param>
            /// <param name='nationalIdNumber'>
            /// Ex: 114456883
            /// </param>
            /// <param name='nationalIdNumberMatching'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='returnCount'>
            /// Ex: 10, 15, 20
            /// </param>
            /// <param name='lastPersonKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='activeOnly'>
            /// Available values: True, False
            /// </param>
            public static object ApiNskV1PersonsGet(this IApiService operations, string firstName = default(string), string lastName = default(string), string firstNameMatching = default(string), string customerNumber = default(string), string phoneNumber = default(string), string emailAddress = default(string), string programNumber = default(string), string programCode = default(string), string type = default(string), string nationalIdNumber = default(string), string nationalIdNumberMatching = default(string), int? returnCount = default(int?), string lastPersonKey = default(string), bool? activeOnly = default(bool?))
            {
                // This search takes fourteen positional values. lastPersonKey and returnCount page
                // through the results, so feed back the last key from the previous page.
                return operations.ApiNskV1PersonsGetAsync(firstName, lastName, firstNameMatching, customerNumber, phoneNumber, emailAddress, programNumber, programCode, type, nationalIdNumber, nationalIdNumberMatching, returnCount, lastPersonKey, activeOnly).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search persons by criteria.
            /// </summary>
            /// <remarks>
            /// Returns multiple person details based on search criteria.
            /// </remarks>
            /// <param name='firstName'>
            /// Ex: First name
            /// </param>
            /// <param name='lastName'>
            /// Ex: Last name
            /// </param>
            /// <param name='firstNameMatching'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='customerNumber'>
            /// Ex: MYBNR
            /// </param>
            /// <param name='phoneNumber'>
            /// Phone number
            /// </param>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='programNumber'>
            /// Ex: 9999777
            /// </param>
            /// <param name='programCode'>
            /// Ex: GV
            /// </param>
            /// <param name='type'>
            /// Ex: Individual, Organization
            /// </param>
            /// <param name='nationalIdNumber'>
            /// Ex: 114456883
            /// </param>
            /// <param name='nationalIdNumberMatching'>
            /// Available values: All, Any, ExactMatch
            /// </param>
            /// <param name='returnCount'>
            /// Ex: 10, 15, 20
            /// </param>
            /// <param name='lastPersonKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='activeOnly'>
            /// Available values: True, False
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsGetAsync(this IApiService operations, string firstName = default(string), string lastName = default(string), string firstNameMatching = default(string), string customerNumber = default(string), string phoneNumber = default(string), string emailAddress = default(string), string programNumber = default(string), string programCode = default(string), string type = default(string), string nationalIdNumber = default(string), string nationalIdNumberMatching = default(string), int? returnCount = default(int?), string lastPersonKey = default(string), bool? activeOnly = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A person key contains '=' and ':' characters. Whatever escaping it needs in the
                // query is left to the method being called.
                using (var _result = await operations.ApiNskV1PersonsGetWithHttpMessagesAsync(firstName, lastName, firstNameMatching, customerNumber, phoneNumber, emailAddress, programNumber, programCode, type, nationalIdNumber, nationalIdNumberMatching, returnCount, lastPersonKey, activeOnly, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the person list body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create new person.
            /// </summary>
            /// <remarks>
            /// Creates new person if there is no matching person. Returns
            /// existing person details if person already exists for input criteria.
            /// </remarks>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            public static object ApiNskV1PersonsPost(this IApiService operations, PersonCreateRequest request = default(PersonCreateRequest))
            {
                // The remarks say an existing match is returned instead of creating a duplicate,
                // so repeating this call does not necessarily add a person.
                return operations.ApiNskV1PersonsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create new person.
            /// </summary>
            /// <remarks>
            /// Creates new person if there is no matching person. Returns
            /// existing person details if person already exists for input criteria.
            /// </remarks>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsPostAsync(this IApiService operations, PersonCreateRequest request = default(PersonCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A null request is forwarded as null.
                using (var _result = await operations.ApiNskV1PersonsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the created or existing person body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search for one person by person key.
            /// </summary>
            /// <remarks>
            /// Returns details for one person. For eg ,
            /// /api/nsk/v1/persons/key
            /// QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// The above person key must be encoded as below while passing in the
            /// url. Example, person Key is encoded as
            /// QUM%3D-48506640B%3A000000%3A621582F0%3A701%3A2A9B3CCD0E73473DA82F940BABBAF513
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyGet(this IApiService operations, string personKey)
            {
                // personKey goes into the path. The remarks show it must reach the URL
                // percent-encoded, with '=' as %3D and ':' as %3A.
                return operations.ApiNskV1PersonsByPersonKeyGetAsync(personKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search for one person by person key.
            /// </summary>
            /// <remarks>
            /// Returns details for one person. For eg ,
            /// /api/nsk/v1/persons/key
            /// QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// The above person key must be encoded as below while passing in the
            /// url. Example, person Key is encoded as
            /// QUM%3D-48506640B%3A000000%3A621582F0%3A701%3A2A9B3CCD0E73473DA82F940BABBAF513
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyGetAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is forwarded as given; this wrapper does no encoding.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the person body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Modify one person by person key.
            /// </summary>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyPut(this IApiService operations, string personKey, PersonEditRequest request = default(PersonEditRequest))
            {
                // PUT replaces the person identified by the key; the request may be null.
                return operations.ApiNskV1PersonsByPersonKeyPutAsync(personKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Modify one person by person key.
            /// </summary>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyPutAsync(this IApiService operations, string personKey, PersonEditRequest request = default(PersonEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards key and body with no custom headers.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyPutWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the PUT response body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Delete one person by person key.
            /// </summary>
            /// <remarks>
            /// Returns status as success. For eg,
            /// /api/nsk/v1/persons/key
            /// QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyDelete(this IApiService operations, string personKey)
            {
                // Blocks until the delete completes. A repeated delete of the same key is answered
                // by the service as it sees fit.
                return operations.ApiNskV1PersonsByPersonKeyDeleteAsync(personKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Delete one person by person key.
            /// </summary>
            /// <remarks>
            /// Returns status as success. For eg,
            /// /api/nsk/v1/persons/key
            /// QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyDeleteAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the key for deletion.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyDeleteWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the delete status body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update one person by person key.
            /// </summary>
            /// <remarks>
            /// firstName and lastName are mandatory in the request.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyPatch(this IApiService operations, string personKey, PersonEditRequest request = default(PersonEditRequest))
            {
                // The remarks make firstName and lastName mandatory in the request, yet request
                // defaults to null here, so a call without a request reaches the service without
                // them.
                return operations.ApiNskV1PersonsByPersonKeyPatchAsync(personKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update one person by person key.
            /// </summary>
            /// <remarks>
            /// firstName and lastName are mandatory in the request.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyPatchAsync(this IApiService operations, string personKey, PersonEditRequest request = default(PersonEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards key and partial update body.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyPatchWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the PATCH response body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search persons addresses by person key.
            /// </summary>
            /// <remarks>
            /// Returns multiple person addresses details for one person.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyAddressesGet(this IApiService operations, string personKey)
            {
                // Blocks until all addresses of the person are returned.
                return operations.ApiNskV1PersonsByPersonKeyAddressesGetAsync(personKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search persons addresses by person key.
            /// </summary>
            /// <remarks>
            /// Returns multiple person addresses details for one person.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAddressesGetAsync(this IApiService operations, string personKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the key with no custom headers.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyAddressesGetWithHttpMessagesAsync(personKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the address list body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update person address by person key.
            /// </summary>
            /// <remarks>
            /// If there is no existing address the request will insert new
            /// address and returns personAddressKey in the response.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyAddressesPost(this IApiService operations, string personKey, PersonAddressCreateRequest request = default(PersonAddressCreateRequest))
            {
                // Per the remarks this may insert a new address, whose personAddressKey then
                // appears in the returned body.
                return operations.ApiNskV1PersonsByPersonKeyAddressesPostAsync(personKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update person address by person key.
            /// </summary>
            /// <remarks>
            /// If there is no existing address the request will insert new
            /// address and returns personAddressKey in the response.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAddressesPostAsync(this IApiService operations, string personKey, PersonAddressCreateRequest request = default(PersonAddressCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards key and address request.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyAddressesPostWithHttpMessagesAsync(personKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body, which may carry the new address key.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search persons addresses by person key.
            /// </summary>
            /// <remarks>
            /// Returns multiple person addresses details for one person,
            /// for person address key.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: 
            /// QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='personAddressKey'>
            /// Ex: 
            /// 8A95E18D6BC04F829C26ADB7000C50F4
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyGet(this IApiService operations, string personKey, string personAddressKey)
            {
                // Both keys are path values and both are required.
                return operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyGetAsync(personKey, personAddressKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search persons addresses by person key.
            /// </summary>
            /// <remarks>
            /// Returns multiple person addresses details for one person,
            /// for person address key.
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: 
            /// QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='personAddressKey'>
            /// Ex: 
            /// 8A95E18D6BC04F829C26ADB7000C50F4
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyGetAsync(this IApiService operations, string personKey, string personAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The two keys are forwarded in the order personKey, personAddressKey. Swapping
                // them compiles, because both are strings.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyGetWithHttpMessagesAsync(personKey, personAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the address body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update person address by person key, for person addresses key.
            /// </summary>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='personAddressKey'>
            /// Ex: 
            /// 8A95E18D6BC04F829C26ADB7000C50F4
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPut(this IApiService operations, string personKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest))
            {
                // personKey comes before personAddressKey; both are strings, so order errors are
                // not caught by the compiler.
                return operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPutAsync(personKey, personAddressKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update person address by person key, for person addresses key.
            /// </summary>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='personAddressKey'>
            /// Ex: 
            /// 8A95E18D6BC04F829C26ADB7000C50F4
            /// </param>
            /// <param name='request'>
            /// optional body parameter
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPutAsync(this IApiService operations, string personKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards both keys and the edit body.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPutWithHttpMessagesAsync(personKey, personAddressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the PUT response body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Delete person address by person key, for person addresses key.
            /// </summary>
            /// <remarks>
            /// Returns status as Success
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='personAddressKey'>
            /// Ex: 
            /// 8A95E18D6BC04F829C26ADB7000C50F4
            /// </param>
            public static object ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyDelete(this IApiService operations, string personKey, string personAddressKey)
            {
                // Blocks until the address delete completes.
                return operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyDeleteAsync(personKey, personAddressKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Delete person address by person key, for person addresses key.
            /// </summary>
            /// <remarks>
            /// Returns status as Success
            /// </remarks>
            /// <param name='personKey'>
            /// Ex: QUM= -48506640B:061040:000000:0095:027643B1629A43D7B1A050F7DEFC647B
            /// </param>
            /// <param name='personAddressKey'>
            /// Ex: 
            /// 8A95E18D6BC04F829C26ADB7000C50F4
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyDeleteAsync(this IApiService operations, string personKey, string personAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards both keys in path order.
                using (var _result = await operations.ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyDeleteWithHttpMessagesAsync(personKey, personAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the delete status body.
                    return _result.Body;
                }
            }

    }
}
