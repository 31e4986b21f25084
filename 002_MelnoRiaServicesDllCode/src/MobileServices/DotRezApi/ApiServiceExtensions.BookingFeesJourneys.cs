namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using Models;
    using Newtonsoft.Json;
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
            /// Remove additional phone number for the given type, the current ContactKey will be
            /// used
            /// </summary>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeDeleteAsync(this IApiService operations, string contactTypeCode, string phoneNumberType, CancellationToken cancellationToken = default)
            {
                // The response wrapper is disposed when this block ends, which releases the HTTP
                // request and response it holds. Only the already deserialized Body is returned,
                // so it stays usable after disposal. Passing null sends no extra headers.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeDeleteWithHttpMessagesAsync(contactTypeCode, phoneNumberType, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the Primary Contact for the current Booking
            /// </summary>
            public static object ApiNskV1BookingContactsPrimaryGet(this IApiService operations)
            {
                // This blocks the calling thread until the request finishes and cannot be
                // cancelled. GetAwaiter().GetResult() rethrows the original exception rather than
                // an AggregateException, so callers catch the same types as with the async
                // version. Calling it from the Xamarin.Forms UI thread freezes the screen for the
                // whole round trip.
                return ApiNskV1BookingContactsPrimaryGetAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the Primary Contact for the current Booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsPrimaryGetAsync(this IApiService operations, CancellationToken cancellationToken = default)
            {
                // ConfigureAwait(false) resumes without the caller's synchronization context. This
                // is what lets the blocking wrapper above wait on this task without needing that
                // context to run the rest of this method. The body comes back typed as object, so
                // callers must cast or convert it to the shape they expect.
                using (var _result = await operations.ApiNskV1BookingContactsPrimaryGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update the primary contact. Existing name, emails and phone numbers will be replaced
            /// as per the request. All segments are required to be assigned by each
            /// passenger at the point of update.
            /// </summary>
            public static object ApiNskV1BookingContactsPrimaryPut(this IApiService operations, ContactRequest request = default)
            {
                // This blocks like every other synchronous wrapper here and has no cancellation
                // token. A null request is passed through unchanged. Per the summary, the name,
                // emails and phone numbers in the request replace the existing ones, so any field
                // left out is not kept.
                return ApiNskV1BookingContactsPrimaryPutAsync(operations, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update the primary contact. Existing name, emails and phone numbers will be replaced
            /// as per the request. All segments are required to be assigned by each
            /// passenger at the point of update.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsPrimaryPutAsync(this IApiService operations, ContactRequest request = default, CancellationToken cancellationToken = default)
            {
                // The request defaults to null and is forwarded as is, so any check on a missing
                // request happens in the called method, not here.
                using (var _result = await operations.ApiNskV1BookingContactsPrimaryPutWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add contact. All segments are required to be assigned by each passenger at the
            /// point of update.
            /// </summary>
            public static object ApiNskV1BookingContactsPrimaryPost(this IApiService operations, ContactRequest request = default)
            {
                // Per the summary, every segment must already be assigned to each passenger before
                // this is called.
                return ApiNskV1BookingContactsPrimaryPostAsync(operations, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add contact. All segments are required to be assigned by each passenger at the
            /// point of update.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsPrimaryPostAsync(this IApiService operations, ContactRequest request = default, CancellationToken cancellationToken = default)
            {
                // The request is forwarded unchanged. Any failure status surfaces as an exception
                // from the awaited call, so _result.Body is only read for a completed response.
                using (var _result = await operations.ApiNskV1BookingContactsPrimaryPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Removes the primary contact.
            /// </summary>
            public static object ApiNskV1BookingContactsPrimaryDelete(this IApiService operations)
            {
                // This blocks until the primary contact has been removed. The call takes no key,
                // so it always acts on the current booking.
                return ApiNskV1BookingContactsPrimaryDeleteAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Removes the primary contact.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsPrimaryDeleteAsync(this IApiService operations, CancellationToken cancellationToken = default)
            {
                // The call takes no key, so it always acts on the current booking. The result is
                // returned as an untyped object.
                using (var _result = await operations.ApiNskV1BookingContactsPrimaryDeleteWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Partially update the contact (Partial Update)
            /// </summary>
            public static object ApiNskV1BookingContactsPrimaryPatch(this IApiService operations, DeltaMapperContactBase request = default)
            {
                // This is a partial update. Only the members set in the DeltaMapperContactBase
                // request are meant to change, unlike the replacing Put above.
                return ApiNskV1BookingContactsPrimaryPatchAsync(operations, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Partially update the contact (Partial Update)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsPrimaryPatchAsync(this IApiService operations, DeltaMapperContactBase request = default, CancellationToken cancellationToken = default)
            {
                // The partial request is forwarded unchanged, and the response is disposed once
                // its Body has been read.
                using (var _result = await operations.ApiNskV1BookingContactsPrimaryPatchWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Divides the Passenger(s) based on request parameters for the provided
            /// passengers. Passenger(s) will be divided as specifid by the request.
            /// </summary>
            public static object ApiNskV1BookingDividePost(this IApiService operations, DivideRequest request = default)
            {
                // This blocks until the divide has finished. Per the summary, the request decides
                // which passengers are split off the booking.
                return ApiNskV1BookingDividePostAsync(operations, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Divides the Passenger(s) based on request parameters for the provided
            /// passengers. Passenger(s) will be divided as specifid by the request.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingDividePostAsync(this IApiService operations, DivideRequest request = default, CancellationToken cancellationToken = default)
            {
                // The request may be null by default, and it is forwarded without any check.
                using (var _result = await operations.ApiNskV1BookingDividePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }


            /// <summary>
            /// Gets Fare Rules
            /// </summary>
            public static object ApiNskV1BookingFareRulesGet(this IApiService operations)
            {
                // This takes no key, so it always returns the fare rules for the current booking.
                return ApiNskV1BookingFareRulesGetAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Fare Rules
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFareRulesGetAsync(this IApiService operations, CancellationToken cancellationToken = default)
            {
                using (var _result = await operations.ApiNskV1BookingFareRulesGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Fare Rules for a Fare Key for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='fareKey'>
            /// </param>
            public static object ApiNskV1BookingFareRulesFareByFareKeyGet(this IApiService operations, string fareKey)
            {
                // fareKey is required and has no default. It is passed through without checking,
                // so a null or empty key reaches the called method as is.
                return ApiNskV1BookingFareRulesFareByFareKeyGetAsync(operations, fareKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Fare Rules for a Fare Key for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='fareKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFareRulesFareByFareKeyGetAsync(this IApiService operations, string fareKey, CancellationToken cancellationToken = default)
            {
                // The fare key is forwarded exactly as given, without trimming or encoding it
                // here.
                using (var _result = await operations.ApiNskV1BookingFareRulesFareByFareKeyGetWithHttpMessagesAsync(fareKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Fare Rule for the Journey for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            public static object ApiNskV1BookingFareRulesJourneyByJourneyKeyGet(this IApiService operations, string journeyKey)
            {
                // journeyKey is forwarded without checking. Handling of a null or empty key is
                // left to the called method.
                return ApiNskV1BookingFareRulesJourneyByJourneyKeyGetAsync(operations, journeyKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Fare Rule for the Journey for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFareRulesJourneyByJourneyKeyGetAsync(this IApiService operations, string journeyKey, CancellationToken cancellationToken = default)
            {
                // The journey key is forwarded exactly as given.
                using (var _result = await operations.ApiNskV1BookingFareRulesJourneyByJourneyKeyGetWithHttpMessagesAsync(journeyKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Fare Rule for the Segment for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// </param>
            public static object ApiNskV1BookingFareRulesSegmentBySegmentKeyGet(this IApiService operations, string segmentKey)
            {
                // segmentKey is forwarded without checking. Handling of a null or empty key is
                // left to the called method.
                return ApiNskV1BookingFareRulesSegmentBySegmentKeyGetAsync(operations, segmentKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Fare Rule for the Segment for the current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFareRulesSegmentBySegmentKeyGetAsync(this IApiService operations, string segmentKey, CancellationToken cancellationToken = default)
            {
                // The segment key is forwarded exactly as given.
                using (var _result = await operations.ApiNskV1BookingFareRulesSegmentBySegmentKeyGetWithHttpMessagesAsync(segmentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Passenger Fees That may be assessed on for the Journeys in the current
            /// booking.
            /// </summary>
            public static object ApiNskV1BookingFeeGet(this IApiService operations, string passengerKey = default, string origin = default, string collectedCurrencyCode = default, string feeCode = default)
            {
                // All four filters are optional and default to null. The argument order here must
                // match the async overload's parameter order, because the strings are passed by
                // position and swapping two would still compile.
                return ApiNskV1BookingFeeGetAsync(operations, passengerKey, origin, collectedCurrencyCode, feeCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Passenger Fees That may be assessed on for the Journeys in the current
            /// booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='origin'>
            /// </param>
            /// <param name='collectedCurrencyCode'>
            /// </param>
            /// <param name='feeCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFeeGetAsync(this IApiService operations, string passengerKey = default, string origin = default, string collectedCurrencyCode = default, string feeCode = default, CancellationToken cancellationToken = default)
            {
                // The filters are passed by position in the order passengerKey, origin,
                // collectedCurrencyCode, feeCode. Reordering them would compile but send the wrong
                // values.
                using (var _result = await operations.ApiNskV1BookingFeeGetWithHttpMessagesAsync(passengerKey, origin, collectedCurrencyCode, feeCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Accept and SELL fee
            /// </summary>
            public static object ApiNskV1BookingFeePost(this IApiService operations, CommitPassengerFeeRequest request = default)
            {
                // Per the summary, this both accepts and sells the fee, so it changes the booking
                // and is not a read.
                return ApiNskV1BookingFeePostAsync(operations, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Accept and SELL fee
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFeePostAsync(this IApiService operations, CommitPassengerFeeRequest request = default, CancellationToken cancellationToken = default)
            {
                // The commit request is forwarded unchanged, and the response is disposed after
                // its Body is read.
                using (var _result = await operations.ApiNskV1BookingFeePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Passenger Fees That may be assessed on for the Journeys in the current
            /// booking.
            /// </summary>
            public static object ApiNskV1BookingFeeByFeeKeyPut(this IApiService operations, string feeKey, FeeRequestBase request = default)
            {
                // The summary repeats the fee query wording, but this method sends a PUT carrying
                // feeKey and a request body. feeKey comes before the optional request.
                return ApiNskV1BookingFeeByFeeKeyPutAsync(operations, feeKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Passenger Fees That may be assessed on for the Journeys in the current
            /// booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='feeKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFeeByFeeKeyPutAsync(this IApiService operations, string feeKey, FeeRequestBase request = default, CancellationToken cancellationToken = default)
            {
                // The arguments go in the order feeKey, request, custom headers (null),
                // cancellation token.
                using (var _result = await operations.ApiNskV1BookingFeeByFeeKeyPutWithHttpMessagesAsync(feeKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Removes a unsold fee
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='feeKey'>
            /// </param>
            public static object ApiNskV1BookingFeeByFeeKeyDelete(this IApiService operations, string feeKey)
            {
                // This blocks until the request completes. Per the summary, it applies to a fee
                // that has not been sold.
                return ApiNskV1BookingFeeByFeeKeyDeleteAsync(operations, feeKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Removes an unsold fee
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='feeKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingFeeByFeeKeyDeleteAsync(this IApiService operations, string feeKey, CancellationToken cancellationToken = default)
            {
                // The fee key is forwarded without checking.
                using (var _result = await operations.ApiNskV1BookingFeeByFeeKeyDeleteWithHttpMessagesAsync(feeKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets booking history details for standard events (Booking Create and Update)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventParameter'>
            /// </param>
            /// <param name='lastPageKey'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            public static object ApiNskV1BookingHistoryGet(this IApiService operations, string eventParameter = default, string lastPageKey = default, int? pageSize = default)
            {
                // These arguments support paging. lastPageKey and pageSize are optional, and null
                // leaves them to the called method. To fetch further pages, pass the key that ends
                // the previous page as lastPageKey.
                return ApiNskV1BookingHistoryGetAsync(operations, eventParameter, lastPageKey, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets booking history details for standard events (Booking Create and Update)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventParameter'>
            /// </param>
            /// <param name='lastPageKey'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingHistoryGetAsync(this IApiService operations, string eventParameter = default, string lastPageKey = default, int? pageSize = default, CancellationToken cancellationToken = default)
            {
                // A null pageSize is forwarded as null rather than replaced with a number, so no
                // page size is imposed here.
                using (var _result = await operations.ApiNskV1BookingHistoryGetWithHttpMessagesAsync(eventParameter, lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets booking history for FlightMove events
            /// </summary>
            public static object ApiNskV1BookingHistoryFlightMoveGet(this IApiService operations, string lastPageKey = default, int? pageSize = default)
            {
                // This method has no eventParameter, unlike the other history calls, so it only
                // takes the paging arguments.
                return ApiNskV1BookingHistoryFlightMoveGetAsync(operations, lastPageKey, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets booking history for FlightMove events
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='lastPageKey'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingHistoryFlightMoveGetAsync(this IApiService operations, string lastPageKey = default, int? pageSize = default, CancellationToken cancellationToken = default)
            {
                // The paging arguments are forwarded in the order lastPageKey, pageSize.
                using (var _result = await operations.ApiNskV1BookingHistoryFlightMoveGetWithHttpMessagesAsync(lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets booking history details for seat assignment events
            /// </summary>
            public static object ApiNskV1BookingHistorySeatAssignmentGet(this IApiService operations, string eventParameter = default, string lastPageKey = default, int? pageSize = default)
            {
                // This takes the same three optional arguments as the standard history call, in
                // the same order.
                return ApiNskV1BookingHistorySeatAssignmentGetAsync(operations, eventParameter, lastPageKey, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets booking history details for seat assignment events
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventParameter'>
            /// </param>
            /// <param name='lastPageKey'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingHistorySeatAssignmentGetAsync(this IApiService operations, string eventParameter = default, string lastPageKey = default, int? pageSize = default, CancellationToken cancellationToken = default)
            {
                // The arguments are forwarded by position: eventParameter, lastPageKey, pageSize.
                using (var _result = await operations.ApiNskV1BookingHistorySeatAssignmentGetWithHttpMessagesAsync(eventParameter, lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets booking history details for segment change events
            /// </summary>
            public static object ApiNskV1BookingHistorySegmentChangeGet(this IApiService operations, string eventParameter = default, string lastPageKey = default, int? pageSize = default)
            {
                // This takes the same three optional arguments as the standard history call, in
                // the same order.
                return ApiNskV1BookingHistorySegmentChangeGetAsync(operations, eventParameter, lastPageKey, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets booking history details for segment change events
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventParameter'>
            /// </param>
            /// <param name='lastPageKey'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingHistorySegmentChangeGetAsync(this IApiService operations, string eventParameter = default, string lastPageKey = default, int? pageSize = default, CancellationToken cancellationToken = default)
            {
                // The arguments are forwarded by position: eventParameter, lastPageKey, pageSize.
                using (var _result = await operations.ApiNskV1BookingHistorySegmentChangeGetWithHttpMessagesAsync(eventParameter, lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Holds Available
            /// </summary>
            public static object ApiNskV1BookingHoldAvailableGet(this IApiService operations)
            {
                // This takes no key, so it always reads the current booking.
                return ApiNskV1BookingHoldAvailableGetAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Holds Available
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingHoldAvailableGetAsync(this IApiService operations, CancellationToken cancellationToken = default)
            {
                using (var _result = await operations.ApiNskV1BookingHoldAvailableGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets all of the journeys associated with the Booking.
            /// </summary>
            public static object ApiNskV1BookingJourneysGet(this IApiService operations)
            {
                // This takes no key, so it always returns the journeys of the current booking.
                return ApiNskV1BookingJourneysGetAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets all of the journeys associated with the Booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysGetAsync(this IApiService operations, CancellationToken cancellationToken = default)
            {
                using (var _result = await operations.ApiNskV1BookingJourneysGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Removes all of the journeys associated with the Booking.
            /// </summary>
            public static object ApiNskV1BookingJourneysDelete(this IApiService operations)
            {
                // This removes every journey on the current booking in one call. It takes no key
                // and asks for no confirmation.
                return ApiNskV1BookingJourneysDeleteAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Removes all of the journeys associated with the Booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysDeleteAsync(this IApiService operations, CancellationToken cancellationToken = default)
            {
                // This removes all journeys and is not limited to one. To remove a single journey,
                // use the journeyKey overload.
                using (var _result = await operations.ApiNskV1BookingJourneysDeleteWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a journey based on the journeyKey
            /// </summary>
            public static object ApiNskV1BookingJourneysByJourneyKeyGet(this IApiService operations, string journeyKey)
            {
                return ApiNskV1BookingJourneysByJourneyKeyGetAsync(operations, journeyKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a journey based on the journeyKey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysByJourneyKeyGetAsync(this IApiService operations, string journeyKey, CancellationToken cancellationToken = default)
            {
                using (var _result = await operations.ApiNskV1BookingJourneysByJourneyKeyGetWithHttpMessagesAsync(journeyKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Removes a journey based on the Journey key
            /// </summary>
            public static object ApiNskV1BookingJourneysByJourneyKeyDelete(this IApiService operations, string journeyKey, CancelJourneyRequest request = default)
            {
                // The CancelJourneyRequest is optional and may be null. journeyKey is required.
                return ApiNskV1BookingJourneysByJourneyKeyDeleteAsync(operations, journeyKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Removes a journey based on the Journey key
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysByJourneyKeyDeleteAsync(this IApiService operations, string journeyKey, CancelJourneyRequest request = default, CancellationToken cancellationToken = default)
            {
                // The arguments go in the order journeyKey, request, custom headers (null),
                // cancellation token.
                using (var _result = await operations.ApiNskV1BookingJourneysByJourneyKeyDeleteWithHttpMessagesAsync(journeyKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Baggage for the Passenger
            /// </summary>
            public static object ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageGet(this IApiService operations, string journeyKey, string passengerKey)
            {
                // Both keys are required, and they are passed as journey first, then passenger.
                return ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageGetAsync(operations, journeyKey, passengerKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Baggage for the Passenger
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageGetAsync(this IApiService operations, string journeyKey, string passengerKey, CancellationToken cancellationToken = default)
            {
                // Both keys are strings, so passing them in the wrong order would compile but
                // address the wrong resource.
                using (var _result = await operations.ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageGetWithHttpMessagesAsync(journeyKey, passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update Passenger Baggage.
            /// </summary>
            public static object ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggagePost(this IApiService operations, string journeyKey, string passengerKey, PassengerBagRequest request = default)
            {
                // Both keys are required and the bag request is optional. Per the summary, this
                // updates the passenger's baggage.
                return ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggagePostAsync(operations, journeyKey, passengerKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update Passenger Baggage.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggagePostAsync(this IApiService operations, string journeyKey, string passengerKey, PassengerBagRequest request = default, CancellationToken cancellationToken = default)
            {
                // The arguments are forwarded by position: journeyKey, passengerKey, request.
                using (var _result = await operations.ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggagePostWithHttpMessagesAsync(journeyKey, passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets Passenger Baggage for the baggageKey
            /// </summary>
            public static object ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyGet(this IApiService operations, string journeyKey, string passengerKey, string baggageKey)
            {
                // The three keys go in the order journey, passenger, baggage.
                return ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyGetAsync(operations, journeyKey, passengerKey, baggageKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets Passenger Baggage for the baggageKey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='baggageKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyGetAsync(this IApiService operations, string journeyKey, string passengerKey, string baggageKey, CancellationToken cancellationToken = default)
            {
                // Swapping any of the three string keys would compile but address the wrong
                // resource.
                using (var _result = await operations.ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyGetWithHttpMessagesAsync(journeyKey, passengerKey, baggageKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Removes Passenger Baggage for the baggageKey
            /// </summary>
            public static object ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyDelete(this IApiService operations, string journeyKey, string passengerKey, string baggageKey)
            {
                // This blocks until the baggage item identified by all three keys has been
                // removed.
                return ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyDeleteAsync(operations, journeyKey, passengerKey, baggageKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Removes Passenger Baggage for the baggageKey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='baggageKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyDeleteAsync(this IApiService operations, string journeyKey, string passengerKey, string baggageKey, CancellationToken cancellationToken = default)
            {
                // The arguments are forwarded by position: journeyKey, passengerKey, baggageKey.
                using (var _result = await operations.ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyDeleteWithHttpMessagesAsync(journeyKey, passengerKey, baggageKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets all passengers on the booking
            /// </summary>
            public static object ApiNskV1BookingPassengersGet(this IApiService operations)
            {
                // This takes no key, so it always returns every passenger on the current booking.
                return ApiNskV1BookingPassengersGetAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets all passengers on the booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersGetAsync(this IApiService operations, CancellationToken cancellationToken = default)
            {
                using (var _result = await operations.ApiNskV1BookingPassengersGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a passneger from the booking with a confirmed passengerkey
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyGet(this IApiService operations, string passengerKey)
            {
                // Per the summary, passengerKey must be a confirmed key.
                return ApiNskV1BookingPassengersByPassengerKeyGetAsync(operations, passengerKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a passneger from the booking with a confirmed passengerkey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default)
            {
                // The passenger key is forwarded without checking.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Replaces the existing passenger with the data given.
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyPut(this IApiService operations, string passengerKey, PassengerBase request = default)
            {
                // Per the summary, this replaces the whole passenger, so any field left out of the
                // request is not kept. Compare the Patch below, which takes the same PassengerBase
                // type.
                return ApiNskV1BookingPassengersByPassengerKeyPutAsync(operations, passengerKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Replaces the existing passenger with the data given.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyPutAsync(this IApiService operations, string passengerKey, PassengerBase request = default, CancellationToken cancellationToken = default)
            {
                // The arguments go in the order passengerKey, request, custom headers (null),
                // cancellation token.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyPutWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Partially updates a passengers details
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyPatch(this IApiService operations, string passengerKey, PassengerBase request = default)
            {
                // This takes the same PassengerBase type as the Put, but per the summary it only
                // partially updates the passenger.
                return ApiNskV1BookingPassengersByPassengerKeyPatchAsync(operations, passengerKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Partially updates a passengers details
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyPatchAsync(this IApiService operations, string passengerKey, PassengerBase request = default, CancellationToken cancellationToken = default)
            {
                // The partial request is forwarded unchanged.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyPatchWithHttpMessagesAsync(passengerKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a set of flexible customer address that the customer has associated with
            /// their booking
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyAddressesGet(this IApiService operations, string passengerKey)
            {
                // This blocks until the addresses for the given passenger have been returned.
                return ApiNskV1BookingPassengersByPassengerKeyAddressesGetAsync(operations, passengerKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a set of flexible customer address that the customer has associated with
            /// their booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passengerKey'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPassengersByPassengerKeyAddressesGetAsync(this IApiService operations, string passengerKey, CancellationToken cancellationToken = default)
            {
                // The passenger key is forwarded without checking, and the response is disposed
                // after its Body is read.
                using (var _result = await operations.ApiNskV1BookingPassengersByPassengerKeyAddressesGetWithHttpMessagesAsync(passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a flexible customer address
            /// </summary>
            public static object ApiNskV1BookingPassengersByPassengerKeyAddressesPost(this IApiService operations, string passengerKey, PassengerAddressCreateRequest request = default)
            {
                // This blocks until the address has been created. passengerKey is required and the
                // request is optional.
                return ApiNskV1BookingPassengersByPassengerKeyAddressesPostAsync(operations, passengerKey, request).GetAwaiter().GetResult();
            }


    }
}
