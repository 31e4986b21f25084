using Microsoft.Rest;
using System.Threading;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using CancellationToken = System.Threading.CancellationToken;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Creates TripDowngrade from the specified Journeys and Credit
            /// </summary>
            /// <remarks>
            /// The specified Journeys are cancelled the Origin and Destination Designator
            /// of each of the legs cannot match of all the legs of the remaining Journeys
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripDowngradePost(this IApiService operations, TripDowngradeRequest request = default(TripDowngradeRequest))
            {
                // This blocks the calling thread until the request finishes. Calling it from the
                // Xamarin.Forms UI thread freezes the screen for the whole round trip.
                // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it
                // in an AggregateException, so callers catch the same exception types as with the
                // async form.
                return operations.ApiNskV1TripDowngradePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates TripDowngrade from the specified Journeys and Credit
            /// </summary>
            /// <remarks>
            /// The specified Journeys are cancelled the Origin and Destination Designator
            /// of each of the legs cannot match of all the legs of the remaining Journeys
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripDowngradePostAsync(this IApiService operations, TripDowngradeRequest request = default(TripDowngradeRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) means the code after this await does not need the captured
                // synchronization context. That is why the blocking wrappers in this class can
                // wait on these methods without stalling on their own continuation. Passing null
                // for the custom headers sends no extra headers with the request.
                using (var _result = await operations.ApiNskV1TripDowngradePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before the using block disposes the response wrapper, so
                    // the caller keeps the returned object after the HTTP response is released. It
                    // is typed as object, so callers must check the runtime type before using it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns availability for the given journeys to be moved to the specified
            /// date range
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripFlyAheadAvailabilityPost(this IApiService operations, AvailabilityFlyAheadRequest request = default(AvailabilityFlyAheadRequest))
            {
                // This has no cancellation token, so the caller cannot abandon a slow fly-ahead
                // availability search. Use the async form when the caller must be able to cancel.
                return operations.ApiNskV1TripFlyAheadAvailabilityPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns availability for the given journeys to be moved to the specified
            /// date range
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripFlyAheadAvailabilityPostAsync(this IApiService operations, AvailabilityFlyAheadRequest request = default(AvailabilityFlyAheadRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // An omitted token is CancellationToken.None, so the request runs until the
                // service answers or the HTTP layer gives up. A null request is forwarded as-is,
                // and this method adds no validation of its own.
                using (var _result = await operations.ApiNskV1TripFlyAheadAvailabilityPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned object is the deserialized response body only. The status code
                    // and headers are not returned, because the response wrapper is disposed when
                    // this method leaves the using block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets fly ahead availability for specified journey key.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// Journey Key without transition
            /// </param>
            public static object ApiNskV1TripFlyAheadAvailabilityByJourneyKeyGet(this IApiService operations, string journeyKey)
            {
                // journeyKey has no default, so callers must always supply it. The parameter docs
                // ask for a key without transition, and this wrapper passes the string through
                // unchanged.
                return operations.ApiNskV1TripFlyAheadAvailabilityByJourneyKeyGetAsync(journeyKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets fly ahead availability for specified journey key.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// Journey Key without transition
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripFlyAheadAvailabilityByJourneyKeyGetAsync(this IApiService operations, string journeyKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The journey key is forwarded unchanged, and this method neither trims nor checks
                // it. An empty or null key reaches the generated call exactly as given.
                using (var _result = await operations.ApiNskV1TripFlyAheadAvailabilityByJourneyKeyGetWithHttpMessagesAsync(journeyKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body survives the using block. If a caller needs the status code to
                    // tell an empty result from a missing journey, it has to use the
                    // WithHttpMessages form instead.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This function will allow a client to send one or more 3 character airline
            /// designator codes. The result will be a list of flights that responsd to the
            /// requested flights
            /// </summary>
            /// <remarks>
            /// BETA
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripInfoPost(this IApiService operations, TripInformationQuery request = default(TripInformationQuery))
            {
                // This blocking form of a call the docs mark BETA adds no retry or fallback. Any
                // failure from the service reaches the caller as a thrown exception.
                return operations.ApiNskV1TripInfoPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This function will allow a client to send one or more 3 character airline
            /// designator codes. The result will be a list of flights that responsd to the
            /// requested flights
            /// </summary>
            /// <remarks>
            /// BETA
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripInfoPostAsync(this IApiService operations, TripInformationQuery request = default(TripInformationQuery), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The query object is sent as given. Any rule about airline designator codes, such
                // as the three-character length in the summary, is enforced by the service and not
                // here.
                using (var _result = await operations.ApiNskV1TripInfoPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is returned as object, so a list of flights and an error payload
                    // cannot be told apart without a runtime type check.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a list of operations associated with a specific trip information
            /// service Leg
            /// </summary>
            /// <remarks>
            /// BETA
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='legKey'>
            /// {leg key received from a previous call to: trip/info}
            /// </param>
            public static object ApiNskV1TripInfoByLegKeyOperationsGet(this IApiService operations, string legKey)
            {
                // legKey has to come from an earlier trip/info response, according to its
                // parameter doc. This wrapper cannot tell whether a key is stale.
                return operations.ApiNskV1TripInfoByLegKeyOperationsGetAsync(legKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a list of operations associated with a specific trip information
            /// service Leg
            /// </summary>
            /// <remarks>
            /// BETA
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='legKey'>
            /// {leg key received from a previous call to: trip/info}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripInfoByLegKeyOperationsGetAsync(this IApiService operations, string legKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The leg key is passed straight through. Call order matters: run trip/info first
                // to get a key, then request its operations.
                using (var _result = await operations.ApiNskV1TripInfoByLegKeyOperationsGetWithHttpMessagesAsync(legKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is handed back before the response is disposed, so callers must not
                    // expect headers or the status code from this method.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a an object containing the flight status information for the given
            /// legkey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='legKey'>
            /// {leg key received from a previous call to: trip/info}
            /// </param>
            public static object ApiNskV1TripInfoByLegKeyStatusGet(this IApiService operations, string legKey)
            {
                // This blocks until the status lookup completes. Repeated polling for a flight's
                // status from the UI thread should use the async form instead.
                return operations.ApiNskV1TripInfoByLegKeyStatusGetAsync(legKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a an object containing the flight status information for the given
            /// legkey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='legKey'>
            /// {leg key received from a previous call to: trip/info}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripInfoByLegKeyStatusGetAsync(this IApiService operations, string legKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Like the operations lookup, this needs a leg key returned by trip/info. The key
                // is forwarded unchanged.
                using (var _result = await operations.ApiNskV1TripInfoByLegKeyStatusGetWithHttpMessagesAsync(legKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The status object is returned untyped, and callers cast it to the model they
                    // expect.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This function allows a client to receive flight information from available
            /// Trip information partners.
            /// </summary>
            /// <remarks>
            /// BETA
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='numberOfJourneys'>
            /// (Optional) number of specific flights to return - if none is specified, api
            /// will return 5 or 20 depending on the range of hours of the new start/end
            /// times.
            /// </param>
            /// <param name='origin'>
            /// (Optional) origin station of the flight
            /// </param>
            /// <param name='destination'>
            /// (Optional) destination station of the flight
            /// </param>
            /// <param name='endDate'>
            /// (Optional) end date of the range. If one date has to be given, use the
            /// startDate parameter
            /// </param>
            /// <param name='startTimeInterval'>
            /// (Optional) Start Time window time. eg 10:00 Please note, to use this filter,
            /// origin, destination, startDate is required, and as many filters as possible
            /// should be included for an effective search. In some instances, the request
            /// may be resource intensive and will return fewer records than expected.
            /// </param>
            /// <param name='endTimeInterval'>
            /// (Optional) End Time window time. eg 13:00 Please note, to use this filter,
            /// origin, destination, startDate is required, and as many filters as possible
            /// should be included for an effective search. In some instances, the request
            /// may be resource intensive and will return fewer records than expected.
            /// </param>
            /// <param name='beginDate'>
            /// (Optional) start date of a date range (defaults to rules if not entered)
            /// </param>
            /// <param name='identifier'>
            /// (Optional) airline designator code plus flight number - if none is specified,
            /// the services will return flights that match the other criteria
            /// </param>
            /// <param name='carrierCode'>
            /// (Optional) airline carrier code, such as AC, OS, etc. This is only valid if
            /// you are not using the identifier parameter
            /// </param>
            /// <param name='flightType'>
            /// (Optional) the flight type; default = “NORMAL”, but can be filtered to
            /// “CHARTER” or “CARGO”
            /// </param>
            public static object ApiNskV1TripInfoSimpleGet(this IApiService operations, int? numberOfJourneys = default(int?), string origin = default(string), string destination = default(string), System.DateTime? endDate = default(System.DateTime?), string startTimeInterval = default(string), string endTimeInterval = default(string), System.DateTime? beginDate = default(System.DateTime?), string identifier = default(string), string carrierCode = default(string), string flightType = default(string))
            {
                // All ten filters are optional and forwarded in this order to the async form.
                // Swapping two same-typed arguments, such as origin and destination or endDate and
                // beginDate, still compiles but sends the wrong query. Named arguments avoid this.
                return operations.ApiNskV1TripInfoSimpleGetAsync(numberOfJourneys, origin, destination, endDate, startTimeInterval, endTimeInterval, beginDate, identifier, carrierCode, flightType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This function allows a client to receive flight information from available
            /// Trip information partners.
            /// </summary>
            /// <remarks>
            /// BETA
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='numberOfJourneys'>
            /// (Optional) number of specific flights to return - if none is specified, api
            /// will return 5 or 20 depending on the range of hours of the new start/end
            /// times.
            /// </param>
            /// <param name='origin'>
            /// (Optional) origin station of the flight
            /// </param>
            /// <param name='destination'>
            /// (Optional) destination station of the flight
            /// </param>
            /// <param name='endDate'>
            /// (Optional) end date of the range. If one date has to be given, use the
            /// startDate parameter
            /// </param>
            /// <param name='startTimeInterval'>
            /// (Optional) Start Time window time. eg 10:00 Please note, to use this filter,
            /// origin, destination, startDate is required, and as many filters as possible
            /// should be included for an effective search. In some instances, the request
            /// may be resource intensive and will return fewer records than expected.
            /// </param>
            /// <param name='endTimeInterval'>
            /// (Optional) End Time window time. eg 13:00 Please note, to use this filter,
            /// origin, destination, startDate is required, and as many filters as possible
            /// should be included for an effective search. In some instances, the request
            /// may be resource intensive and will return fewer records than expected.
            /// </param>
            /// <param name='beginDate'>
            /// (Optional) start date of a date range (defaults to rules if not entered)
            /// </param>
            /// <param name='identifier'>
            /// (Optional) airline designator code plus flight number - if none is specified,
            /// the services will return flights that match the other criteria
            /// </param>
            /// <param name='carrierCode'>
            /// (Optional) airline carrier code, such as AC, OS, etc. This is only valid if
            /// you are not using the identifier parameter
            /// </param>
            /// <param name='flightType'>
            /// (Optional) the flight type; default = “NORMAL”, but can be filtered to
            /// “CHARTER” or “CARGO”
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripInfoSimpleGetAsync(this IApiService operations, int? numberOfJourneys = default(int?), string origin = default(string), string destination = default(string), System.DateTime? endDate = default(System.DateTime?), string startTimeInterval = default(string), string endTimeInterval = default(string), System.DateTime? beginDate = default(System.DateTime?), string identifier = default(string), string carrierCode = default(string), string flightType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null filters are passed through as null. What the service does when a filter is
                // left out, such as defaulting to 5 or 20 journeys, is described in the parameter
                // docs and is not decided here. Note the order: endDate comes before beginDate in
                // this parameter list.
                using (var _result = await operations.ApiNskV1TripInfoSimpleGetWithHttpMessagesAsync(numberOfJourneys, origin, destination, endDate, startTimeInterval, endTimeInterval, beginDate, identifier, carrierCode, flightType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned body is untyped. An empty match and a populated list both come
                    // back through this same object path.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method will perform a move of the specified journeys if availability
            /// exists for them
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripMovePost(this IApiService operations, MoveRequest request = default(MoveRequest))
            {
                // This performs the move itself, not just an availability check. Because the call
                // blocks, a caller that times out on its own side cannot cancel a move that is
                // already in progress.
                return operations.ApiNskV1TripMovePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method will perform a move of the specified journeys if availability
            /// exists for them
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripMovePostAsync(this IApiService operations, MoveRequest request = default(MoveRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The move request is sent without any check on the client side. The summary
                // describes the move as happening only if availability exists, so calling a
                // move-availability method first lets the user see options before committing.
                using (var _result = await operations.ApiNskV1TripMovePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The move outcome is returned as an untyped body, and callers must inspect it
                    // to learn whether the move went through.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns availability for the given journeys to be moved to the specified
            /// date range
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripMoveAvailabilityPost(this IApiService operations, AvailabilityMoveRequest request = default(AvailabilityMoveRequest))
            {
                // This is a read-only availability query, unlike the move call above it. It blocks
                // the calling thread in the same way.
                return operations.ApiNskV1TripMoveAvailabilityPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns availability for the given journeys to be moved to the specified
            /// date range
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripMoveAvailabilityPostAsync(this IApiService operations, AvailabilityMoveRequest request = default(AvailabilityMoveRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the availability request unchanged, with no custom headers.
                using (var _result = await operations.ApiNskV1TripMoveAvailabilityPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned after the request completes and before the response is
                    // disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets move availability for specified journey key.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// Journey Key without transition
            /// </param>
            /// <param name='beginDate'>
            /// journey move start date
            /// </param>
            /// <param name='origin'>
            /// journey origin
            /// </param>
            /// <param name='destination'>
            /// journey destination
            /// </param>
            /// <param name='passengerMoveType'>
            /// Cancel or Change.  If Cancel is selected, only one specific journey key is
            /// passed, and destination can't be added.  All ChangeFee applied is done when
            /// move is executed
            /// </param>
            public static object ApiNskV1TripMoveAvailabilityByJourneyKeyGet(this IApiService operations, string journeyKey, System.DateTime? beginDate = default(System.DateTime?), string origin = default(string), string destination = default(string), string passengerMoveType = default(string))
            {
                // Only journeyKey is required. The optional date, stations and move type are
                // forwarded in their declared order. The parameter docs limit a Cancel move type
                // to one journey key with no destination, and this wrapper does not check that
                // rule.
                return operations.ApiNskV1TripMoveAvailabilityByJourneyKeyGetAsync(journeyKey, beginDate, origin, destination, passengerMoveType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets move availability for specified journey key.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// Journey Key without transition
            /// </param>
            /// <param name='beginDate'>
            /// journey move start date
            /// </param>
            /// <param name='origin'>
            /// journey origin
            /// </param>
            /// <param name='destination'>
            /// journey destination
            /// </param>
            /// <param name='passengerMoveType'>
            /// Cancel or Change.  If Cancel is selected, only one specific journey key is
            /// passed, and destination can't be added.  All ChangeFee applied is done when
            /// move is executed
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripMoveAvailabilityByJourneyKeyGetAsync(this IApiService operations, string journeyKey, System.DateTime? beginDate = default(System.DateTime?), string origin = default(string), string destination = default(string), string passengerMoveType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // passengerMoveType is a free string forwarded unchanged, so a misspelled value is
                // sent as-is to the service. beginDate stays null when omitted.
                using (var _result = await operations.ApiNskV1TripMoveAvailabilityByJourneyKeyGetWithHttpMessagesAsync(journeyKey, beginDate, origin, destination, passengerMoveType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The availability result comes back untyped. Per the parameter docs, change
                    // fees are applied only when the move is executed, not at this lookup.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns availability for the passenger to be re-booked when the specified
            /// origin/destinations are cancelled
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripRebookAvailabilityPost(this IApiService operations, AvailabilityRebookRequest request = default(AvailabilityRebookRequest))
            {
                // This blocking wrapper queries rebooking availability and does not rebook
                // anything.
                return operations.ApiNskV1TripRebookAvailabilityPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns availability for the passenger to be re-booked when the specified
            /// origin/destinations are cancelled
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripRebookAvailabilityPostAsync(this IApiService operations, AvailabilityRebookRequest request = default(AvailabilityRebookRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is passed through unchanged. A null request is allowed by the
                // default value and is forwarded as null.
                using (var _result = await operations.ApiNskV1TripRebookAvailabilityPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response wrapper is disposed on return, and only the body is kept.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns availability for the passenger to be re-booked when the specified
            /// origin/destinations are cancelled
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='origin'>
            /// Origin station to search availability for
            /// </param>
            /// <param name='destination'>
            /// Destination station to search availability for
            /// </param>
            /// <param name='beginDate'>
            /// Start date of availability search
            /// </param>
            /// <param name='endDate'>
            /// End date of availability search
            /// </param>
            /// <param name='loyaltyFilter'>
            /// Loyalty filter to apply
            /// </param>
            public static object ApiNskV1TripRebookAvailabilitySimpleGet(this IApiService operations, string origin = default(string), string destination = default(string), System.DateTime? beginDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string loyaltyFilter = default(string))
            {
                // Every filter is optional. beginDate and endDate are two nullable DateTime values
                // next to each other, so swapping them compiles without warning.
                return operations.ApiNskV1TripRebookAvailabilitySimpleGetAsync(origin, destination, beginDate, endDate, loyaltyFilter).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns availability for the passenger to be re-booked when the specified
            /// origin/destinations are cancelled
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='origin'>
            /// Origin station to search availability for
            /// </param>
            /// <param name='destination'>
            /// Destination station to search availability for
            /// </param>
            /// <param name='beginDate'>
            /// Start date of availability search
            /// </param>
            /// <param name='endDate'>
            /// End date of availability search
            /// </param>
            /// <param name='loyaltyFilter'>
            /// Loyalty filter to apply
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripRebookAvailabilitySimpleGetAsync(this IApiService operations, string origin = default(string), string destination = default(string), System.DateTime? beginDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string loyaltyFilter = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards origin, destination, the date range and the loyalty filter in that
                // order. Keep this order in step with the generated method's signature.
                using (var _result = await operations.ApiNskV1TripRebookAvailabilitySimpleGetWithHttpMessagesAsync(origin, destination, beginDate, endDate, loyaltyFilter, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is the untyped body. Callers check its runtime type.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates TripSell for the requested Conection
            /// </summary>
            /// <remarks>
            /// This test shows the details needed to book a flight via the
            /// SellTripConnection method.  The test requests a fare on a sample flight between
            /// Delhi and Chennai   Once the trip booking is made, a record is made in the
            /// AWS database so the system knows which programs need to be
            /// started/stopped/monitored.  You could wait for the Scan on SaveTrip to find
            /// an update; however that could take up to 3 hours, depending on the start of
            /// processing.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripSellPost(this IApiService operations, TripSellRequest request = default(TripSellRequest))
            {
                // This sells the trip, not just a quote. The remarks say the resulting record may
                // take up to 3 hours to be picked up by a later scan, so callers should not expect
                // an immediate follow-up read to reflect the sale.
                return operations.ApiNskV1TripSellPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates TripSell for the requested Conection
            /// </summary>
            /// <remarks>
            /// This test shows the details needed to book a flight via the
            /// SellTripConnection method.  The test requests a fare on a sample flight between
            /// Delhi and Chennai   Once the trip booking is made, a record is made in the
            /// AWS database so the system knows which programs need to be
            /// started/stopped/monitored.  You could wait for the Scan on SaveTrip to find
            /// an update; however that could take up to 3 hours, depending on the start of
            /// processing.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripSellPostAsync(this IApiService operations, TripSellRequest request = default(TripSellRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // There is no cancellation from the blocking form. With the async form, cancelling
                // after the request has been sent does not prove the sale did not happen on the
                // service side.
                using (var _result = await operations.ApiNskV1TripSellPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The sell result is returned untyped, and callers must inspect it to confirm
                    // the booking.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a list of upgrade keys
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripUpgradeGet(this IApiService operations)
            {
                // This takes no parameters. The upgrade keys returned depend on the session the
                // service client carries.
                return operations.ApiNskV1TripUpgradeGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a list of upgrade keys
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripUpgradeGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the token and null headers are passed, because the operation has no inputs.
                using (var _result = await operations.ApiNskV1TripUpgradeGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list of upgrade keys arrives as an untyped object, and callers cast it
                    // before reading keys from it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Validates Upgrade will return corresponding availabilities based on
            /// parameters which we have posted
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1TripUpgradePost(this IApiService operations, TripUpgradeRequest request = default(TripUpgradeRequest))
            {
                // The summary describes this as validation that returns availabilities. The
                // upgrade itself is the separate call that takes an upgrade key.
                return operations.ApiNskV1TripUpgradePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Validates Upgrade will return corresponding availabilities based on
            /// parameters which we have posted
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripUpgradePostAsync(this IApiService operations, TripUpgradeRequest request = default(TripUpgradeRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the upgrade request unchanged.
                using (var _result = await operations.ApiNskV1TripUpgradePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is kept past disposal of the response wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Upgrades the provided Journeys based on the provided Flags
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='upgradeKey'>
            /// Flags+Journey Key
            /// </param>
            public static object ApiNskV1TripUpgradeByUpgradeKeyPost(this IApiService operations, string upgradeKey, TripUpgradeBaseRequest request = default(TripUpgradeBaseRequest))
            {
                // upgradeKey is required and comes first, before the optional request body. The
                // parameter doc describes it as flags plus a journey key, matching the keys
                // returned by the upgrade list call.
                return operations.ApiNskV1TripUpgradeByUpgradeKeyPostAsync(upgradeKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Upgrades the provided Journeys based on the provided Flags
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='upgradeKey'>
            /// Flags+Journey Key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1TripUpgradeByUpgradeKeyPostAsync(this IApiService operations, string upgradeKey, TripUpgradeBaseRequest request = default(TripUpgradeBaseRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key and the request are forwarded in that order, followed by null headers
                // and the token.
                using (var _result = await operations.ApiNskV1TripUpgradeByUpgradeKeyPostWithHttpMessagesAsync(upgradeKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The upgrade outcome is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets User details
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserGet(this IApiService operations)
            {
                // This blocks until the current user's details return. The user is whoever the
                // underlying service session is signed in as, or impersonating.
                return operations.ApiNskV1UserGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets User details
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The operation has no inputs beyond the token.
                using (var _result = await operations.ApiNskV1UserGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The user details come back as an untyped object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPut(this IApiService operations, UserRequest request = default(UserRequest))
            {
                // This uses PUT with a UserRequest, the same request type as the PATCH call below.
                // The two differ only in the HTTP verb sent by the generated method.
                return operations.ApiNskV1UserPutAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPutAsync(this IApiService operations, UserRequest request = default(UserRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the request unchanged.
                using (var _result = await operations.ApiNskV1UserPutWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned and the response wrapper is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create User, Customer and default addresses and phone number
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Create user and customer   Person details are associated with the
            /// Contact/Person/PersonDetails[0].  Login credentials associate with
            /// Contact/Person/AgentAccounts[0]
            /// </param>
            public static object ApiNskV1UserPost(this IApiService operations, UserCustomerCreateRequest request = default(UserCustomerCreateRequest))
            {
                // This creates the user and the customer together. The parameter docs place person
                // details in PersonDetails[0] and login credentials in AgentAccounts[0], so the
                // first element of each list is the one that counts.
                return operations.ApiNskV1UserPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create User, Customer and default addresses and phone number
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Create user and customer   Person details are associated with the
            /// Contact/Person/PersonDetails[0].  Login credentials associate with
            /// Contact/Person/AgentAccounts[0]
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPostAsync(this IApiService operations, UserCustomerCreateRequest request = default(UserCustomerCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The create request is forwarded unchanged. Any check that those first list
                // entries exist happens on the service side, not here.
                using (var _result = await operations.ApiNskV1UserPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The creation result is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPatch(this IApiService operations, UserRequest request = default(UserRequest))
            {
                // This uses the PATCH verb with the same UserRequest type as PUT. Choosing between
                // them decides which verb reaches the service.
                return operations.ApiNskV1UserPatchAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPatchAsync(this IApiService operations, UserRequest request = default(UserRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the patch request unchanged.
                using (var _result = await operations.ApiNskV1UserPatchWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get User bookings
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='associatedFirstName'>
            /// (Optional) Associated Person First Name used to filter users booking results
            /// </param>
            /// <param name='associatedLastName'>
            /// (Optional) Associated Person Last Name used to filter users booking results
            /// </param>
            /// <param name='phoneticSearch'>
            /// If true, firstName (if present) and lastName are used in a sounds like query
            /// in the database if using SQL Server.
            /// </param>
            /// <param name='tripIdentifier'>
            /// (Optional) Trip Identifier/Record Locator
            /// </param>
            /// <param name='origin'>
            /// (Optional) Origin of any journey for this trip
            /// </param>
            /// <param name='destination'>
            /// (Optional) Destination of any journey for this trip
            /// </param>
            /// <param name='searchArchive'>
            /// (Optional) True will search archive as well as current bookings
            /// </param>
            /// <param name='tripDate'>
            /// (Optional) Used with arriveBefore/arriveAfter parameters.  If neither flag
            /// present, current Year/Month/Day is used
            /// </param>
            /// <param name='startDate'>
            /// Optional, if set with TripIdentifier, then it is used for arriveBefore.  If
            /// neither flag present, current Year/Month/Day is used
            /// </param>
            /// <param name='endDate'>
            /// Optional, if set with TripIdentifier, then it is used for arriveAfter.  If
            /// neither flag present, current Year/Month/Day is used
            /// </param>
            /// <param name='searchByCustomerNumber'>
            /// (Optional) If true, only trips where the person is associated with the trip
            /// key hierarchy.
            /// </param>
            /// <param name='returnCount'>
            /// (Optional) Default is 100, but can be set to return additional trips based on
            /// searchCriteria
            /// </param>
            /// <param name='lastBookingKey'>
            /// (Optional) Last Booking Key for use with Paging results
            /// </param>
            public static object ApiNskV1UserBookingsGet(this IApiService operations, string associatedFirstName = default(string), string associatedLastName = default(string), bool? phoneticSearch = default(bool?), string tripIdentifier = default(string), string origin = default(string), string destination = default(string), bool? searchArchive = default(bool?), System.DateTime? tripDate = default(System.DateTime?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), bool? searchByCustomerNumber = default(bool?), int? returnCount = default(int?), string lastBookingKey = default(string))
            {
                // Thirteen optional filters are forwarded in a fixed order, and several neighbours
                // share a type: three DateTimes in a row and three nullable bools. Named arguments
                // prevent silently swapped filters.
                return operations.ApiNskV1UserBookingsGetAsync(associatedFirstName, associatedLastName, phoneticSearch, tripIdentifier, origin, destination, searchArchive, tripDate, startDate, endDate, searchByCustomerNumber, returnCount, lastBookingKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get User bookings
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='associatedFirstName'>
            /// (Optional) Associated Person First Name used to filter users booking results
            /// </param>
            /// <param name='associatedLastName'>
            /// (Optional) Associated Person Last Name used to filter users booking results
            /// </param>
            /// <param name='phoneticSearch'>
            /// If true, firstName (if present) and lastName are used in a sounds like query
            /// in the database if using SQL Server.
            /// </param>
            /// <param name='tripIdentifier'>
            /// (Optional) Trip Identifier/Record Locator
            /// </param>
            /// <param name='origin'>
            /// (Optional) Origin of any journey for this trip
            /// </param>
            /// <param name='destination'>
            /// (Optional) Destination of any journey for this trip
            /// </param>
            /// <param name='searchArchive'>
            /// (Optional) True will search archive as well as current bookings
            /// </param>
            /// <param name='tripDate'>
            /// (Optional) Used with arriveBefore/arriveAfter parameters.  If neither flag
            /// present, current Year/Month/Day is used
            /// </param>
            /// <param name='startDate'>
            /// Optional, if set with TripIdentifier, then it is used for arriveBefore.  If
            /// neither flag present, current Year/Month/Day is used
            /// </param>
            /// <param name='endDate'>
            /// Optional, if set with TripIdentifier, then it is used for arriveAfter.  If
            /// neither flag present, current Year/Month/Day is used
            /// </param>
            /// <param name='searchByCustomerNumber'>
            /// (Optional) If true, only trips where the person is associated with the trip
            /// key hierarchy.
            /// </param>
            /// <param name='returnCount'>
            /// (Optional) Default is 100, but can be set to return additional trips based on
            /// searchCriteria
            /// </param>
            /// <param name='lastBookingKey'>
            /// (Optional) Last Booking Key for use with Paging results
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserBookingsGetAsync(this IApiService operations, string associatedFirstName = default(string), string associatedLastName = default(string), bool? phoneticSearch = default(bool?), string tripIdentifier = default(string), string origin = default(string), string destination = default(string), bool? searchArchive = default(bool?), System.DateTime? tripDate = default(System.DateTime?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), bool? searchByCustomerNumber = default(bool?), int? returnCount = default(int?), string lastBookingKey = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // For paging, pass the lastBookingKey from the previous page together with the
                // same filters. returnCount left null falls back to the service default, which the
                // docs give as 100.
                using (var _result = await operations.ApiNskV1UserBookingsGetWithHttpMessagesAsync(associatedFirstName, associatedLastName, phoneticSearch, tripIdentifier, origin, destination, searchArchive, tripDate, startDate, endDate, searchByCustomerNumber, returnCount, lastBookingKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The page of bookings is returned untyped, and the next-page key has to be
                    // read from this body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets User details
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserImpersonateGet(this IApiService operations)
            {
                // The summary repeats the one on the user details call. What this returns comes
                // from the impersonate endpoint.
                return operations.ApiNskV1UserImpersonateGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets User details
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserImpersonateGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The operation has no inputs beyond the token.
                using (var _result = await operations.ApiNskV1UserImpersonateGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create User Impersonation if credentials are authorized.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserImpersonatePost(this IApiService operations, UserImpersonateRequest request = default(UserImpersonateRequest))
            {
                // This starts impersonation. After it succeeds, user-scoped calls through the same
                // session act on the impersonated user until the delete call below ends it.
                return operations.ApiNskV1UserImpersonatePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create User Impersonation if credentials are authorized.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserImpersonatePostAsync(this IApiService operations, UserImpersonateRequest request = default(UserImpersonateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the impersonation request, including its credentials, unchanged.
                using (var _result = await operations.ApiNskV1UserImpersonatePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is returned untyped, so callers check it before assuming
                    // impersonation is active.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Exits User Impersonation if credentials are authorized.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserImpersonateDelete(this IApiService operations)
            {
                // This ends impersonation. The summary says it succeeds only if the credentials
                // are authorized.
                return operations.ApiNskV1UserImpersonateDeleteAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Exits User Impersonation if credentials are authorized.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserImpersonateDeleteAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No request body is sent, only the token and null headers.
                using (var _result = await operations.ApiNskV1UserImpersonateDeleteWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Change User Password
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPasswordChangePost(this IApiService operations, UserChangePasswordRequestBase request = default(UserChangePasswordRequestBase))
            {
                // This sends the password change as a blocking call. The request object is passed
                // by reference and is not cleared by this method.
                return operations.ApiNskV1UserPasswordChangePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Change User Password
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPasswordChangePostAsync(this IApiService operations, UserChangePasswordRequestBase request = default(UserChangePasswordRequestBase), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the change-password request unchanged.
                using (var _result = await operations.ApiNskV1UserPasswordChangePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The outcome is returned untyped, and callers inspect it to confirm the
                    // change.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Person details for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonGet(this IApiService operations)
            {
                // This reads the person record for the session's current user.
                return operations.ApiNskV1UserPersonGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Person details for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The operation has no inputs beyond the token.
                using (var _result = await operations.ApiNskV1UserPersonGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The person details come back as an untyped object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Edits/Changes the Person associated with the current Customer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPut(this IApiService operations, PersonEditRequest request = default(PersonEditRequest))
            {
                // PUT and PATCH below take the same PersonEditRequest type. Only the verb differs.
                return operations.ApiNskV1UserPersonPutAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Edits/Changes the Person associated with the current Customer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonPutAsync(this IApiService operations, PersonEditRequest request = default(PersonEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the edit request unchanged.
                using (var _result = await operations.ApiNskV1UserPersonPutWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Edits/Changes the Person associated with the current Customer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonPatch(this IApiService operations, PersonEditRequest request = default(PersonEditRequest))
            {
                // This is the PATCH variant of the person edit.
                return operations.ApiNskV1UserPersonPatchAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Edits/Changes the Person associated with the current Customer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonPatchAsync(this IApiService operations, PersonEditRequest request = default(PersonEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the edit request unchanged.
                using (var _result = await operations.ApiNskV1UserPersonPatchWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Person Address details for the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAddressesGet(this IApiService operations)
            {
                // This reads all saved addresses for the current user.
                return operations.ApiNskV1UserPersonAddressesGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Person Address details for the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonAddressesGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The operation has no inputs beyond the token.
                using (var _result = await operations.ApiNskV1UserPersonAddressesGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The address list comes back untyped, and the keys needed by the keyed
                    // address calls are read from it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates a Person Address associated with the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1UserPersonAddressesPost(this IApiService operations, PersonAddressCreateRequest request = default(PersonAddressCreateRequest))
            {
                // This creates an address and returns the body, which is where a caller finds out
                // the result.
                return operations.ApiNskV1UserPersonAddressesPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates a Person Address associated with the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonAddressesPostAsync(this IApiService operations, PersonAddressCreateRequest request = default(PersonAddressCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards the create request unchanged.
                using (var _result = await operations.ApiNskV1UserPersonAddressesPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets specific Person Address details for the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personAddressKey'>
            /// Person Address Key from agent/user hierarchy
            /// </param>
            public static object ApiNskV1UserPersonAddressesByPersonAddressKeyGet(this IApiService operations, string personAddressKey)
            {
                // personAddressKey is required. It comes from the address list, and this wrapper
                // does not check it.
                return operations.ApiNskV1UserPersonAddressesByPersonAddressKeyGetAsync(personAddressKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets specific Person Address details for the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personAddressKey'>
            /// Person Address Key from agent/user hierarchy
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonAddressesByPersonAddressKeyGetAsync(this IApiService operations, string personAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is passed through unchanged.
                using (var _result = await operations.ApiNskV1UserPersonAddressesByPersonAddressKeyGetWithHttpMessagesAsync(personAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The address details are returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Edit Person Address data save for current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personAddressKey'>
            /// Person Address Key from agent/user hierarchy
            /// </param>
            public static object ApiNskV1UserPersonAddressesByPersonAddressKeyPut(this IApiService operations, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest))
            {
                // The key comes before the optional request body, and both are forwarded in that
                // order.
                return operations.ApiNskV1UserPersonAddressesByPersonAddressKeyPutAsync(personAddressKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Edit Person Address data save for current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personAddressKey'>
            /// Person Address Key from agent/user hierarchy
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonAddressesByPersonAddressKeyPutAsync(this IApiService operations, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key and the edit request are forwarded unchanged.
                using (var _result = await operations.ApiNskV1UserPersonAddressesByPersonAddressKeyPutWithHttpMessagesAsync(personAddressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Deletes Person Address for the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personAddressKey'>
            /// Person Address Key from agent/user hierarchy
            /// </param>
            public static object ApiNskV1UserPersonAddressesByPersonAddressKeyDelete(this IApiService operations, string personAddressKey)
            {
                // This deletes the address named by the key, as a blocking call.
                return operations.ApiNskV1UserPersonAddressesByPersonAddressKeyDeleteAsync(personAddressKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Deletes Person Address for the current User
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='personAddressKey'>
            /// Person Address Key from agent/user hierarchy
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UserPersonAddressesByPersonAddressKeyDeleteAsync(this IApiService operations, string personAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is forwarded unchanged. Deleting with a stale key is reported by the
                // service, not checked here.
                using (var _result = await operations.ApiNskV1UserPersonAddressesByPersonAddressKeyDeleteWithHttpMessagesAsync(personAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deletion result is returned untyped.
                    return _result.Body;
                }
            }
        }
}
