using System;
using System.Threading;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using Microsoft.Rest;
using CancellationToken = System.Threading.CancellationToken;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Extension methods for Api.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Retrieves booking information.
            /// GET api/nsk/v1/bookings/{recordLocator}
            /// Retrieves booking information.
            /// </summary>
            /// 
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsByRecordLocatorGetAsync(this IApiService operations, string recordLocator, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument is the custom headers dictionary, so this call sends no extra
                // headers. The using block disposes the HTTP response wrapper once Body has been
                // read. ConfigureAwait(false) lets the rest of this method run without returning
                // to the caller's synchronization context, such as the Xamarin.Forms UI thread.
                using (var _result = await operations.ApiNskV1BookingsByRecordLocatorGetWithHttpMessagesAsync(recordLocator, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read inside the using block, before the wrapper is disposed. The
                    // value is typed as object, so callers must cast or inspect it themselves.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Adds comments to a booking.
            /// POST api/nsk/v1/bookings/{recordLocator}/comments
            /// Adds comments to a booking.
            /// </summary>
            /// <remarks>
            /// Comments below one of the following invalid levels will be ignored and not added
            /// to the PNR.
            /// 
            /// Comments welcome messages added when the PNR is first retrieved or when AddOrUpdate
            /// comments is set to true below will be at level 3 meaning all calling applications
            /// can receive them.
            /// 
            /// Otherwise comments added with AddOrUpdate of true will be at level 1, meaning
            /// only the calling application can receive them.
            /// 
            /// Multiple comments may be updated at once. Simply add agent ids where applicable.
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='comments'>
            /// </param>
            public static System.Object ApiNskV1BookingsByRecordLocatorCommentsPost(this IApiService operations, string recordLocator, System.Collections.Generic.IList<BookingCommentRequest> comments = default(System.Collections.Generic.IList<BookingCommentRequest>))
            {
                // This blocks the calling thread until the request finishes, and it has no
                // cancellation token. GetAwaiter().GetResult() rethrows the first exception as it
                // is, not wrapped in an AggregateException. Calling it from the Xamarin.Forms UI
                // thread freezes the UI for the whole round trip.
                return operations.ApiNskV1BookingsByRecordLocatorCommentsPostAsync(recordLocator, comments).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Adds comments to a booking.
            /// POST api/nsk/v1/bookings/{recordLocator}/comments
            /// Adds comments to a booking.
            /// </summary>
            /// <remarks>
            /// Comments below one of the following invalid levels will be ignored and not added
            /// to the PNR.
            /// 
            /// Comments welcome messages added when the PNR is first retrieved or when AddOrUpdate
            /// comments is set to true below will be at level 3 meaning all calling applications
            /// can receive them.
            /// 
            /// Otherwise comments added with AddOrUpdate of true will be at level 1, meaning
            /// only the calling application can receive them.
            /// 
            /// Multiple comments may be updated at once. Simply add agent ids where applicable.
            /// </remarks>
            /// 
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='comments'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsByRecordLocatorCommentsPostAsync(this IApiService operations, string recordLocator, System.Collections.Generic.IList<BookingCommentRequest> comments = default(System.Collections.Generic.IList<BookingCommentRequest>), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The comments list is passed on unchanged, and may be null since it defaults to
                // null. No custom headers are sent. The response wrapper is disposed when the
                // block exits.
                using (var _result = await operations.ApiNskV1BookingsByRecordLocatorCommentsPostWithHttpMessagesAsync(recordLocator, comments, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is kept. Status code and headers are lost when the wrapper is
                    // disposed.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Sends booking notification.
            /// POST api/nsk/v1/bookings/{recordLocator}/notification
            /// Sends booking notification.
            /// </summary>
            /// <remarks>
            /// This service sends booking notification to primary traveler using contact details
            /// of the booking.
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            public static System.Object ApiNskV1BookingsByRecordLocatorNotificationPost(this IApiService operations, string recordLocator)
            {
                // This is a blocking wrapper with no way to cancel. Each call asks the service to
                // send a notification, so calling it twice, for example on a retry, sends it
                // twice.
                return operations.ApiNskV1BookingsByRecordLocatorNotificationPostAsync(recordLocator).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Sends booking notification.
            /// POST api/nsk/v1/bookings/{recordLocator}/notification
            /// Sends booking notification.
            /// </summary>
            /// <remarks>
            /// This service sends booking notification to primary traveler using contact details
            /// of the booking.
            /// </remarks>
            /// 
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsByRecordLocatorNotificationPostAsync(this IApiService operations, string recordLocator, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. ConfigureAwait(false) keeps the continuation off the
                // caller's context, which lets the blocking wrapper above wait on this task.
                using (var _result = await operations.ApiNskV1BookingsByRecordLocatorNotificationPostWithHttpMessagesAsync(recordLocator, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned as object. The wrapper that carried status and headers
                    // is disposed right after this line.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Checkin passengers.
            /// POST api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}
            /// Checkin passengers.
            /// </summary>
            /// <remarks>
            /// This method Checkin passengers for the all the segments of the journey
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyPost(this IApiService operations, string recordLocator, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This call blocks and cannot be cancelled. It checks passengers in for every
                // segment of the journey in one request. Exceptions reach the caller unwrapped.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyPostAsync(recordLocator, journeyKey, request).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Checkin passengers.
            /// POST api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}
            /// Checkin passengers.
            /// </summary>
            /// <remarks>
            /// This method Checkin passengers for the all the segments of the journey
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyPostAsync(this IApiService operations, string recordLocator, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request defaults to null and is passed through unchanged. The response
                // wrapper is disposed after Body is taken.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyPostWithHttpMessagesAsync(recordLocator, journeyKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped body is returned as is.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Cancel checkin passengers.
            /// DELETE api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}
            /// Cancel checkin passengers.
            /// </summary>
            /// <remarks>
            /// This method cancel checkin of passengers for the all the segments of the journey
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyDelete(this IApiService operations, string recordLocator, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This is a blocking wrapper for the DELETE that cancels check-in across the whole
                // journey. Its request body uses the same CheckinPassengersRequest type as
                // check-in.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyDeleteAsync(recordLocator, journeyKey, request).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Cancel checkin passengers.
            /// DELETE api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}
            /// Cancel checkin passengers.
            /// </summary>
            /// <remarks>
            /// This method cancel checkin of passengers for the all the segments of the journey
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyDeleteAsync(this IApiService operations, string recordLocator, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // DELETE is sent with a request body here. The request and journey key are
                // forwarded unchanged, and no custom headers are added.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyDeleteWithHttpMessagesAsync(recordLocator, journeyKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before disposal, and the result is left untyped.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Retrieves journey Checkin requirements.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}/requirements
            /// Retrieves journey Checkin requirements.
            /// </summary>
            /// <remarks>
            /// This method Retrieves journey Checkin requirements
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyRequirementsGet(this IApiService operations, string recordLocator, string journeyKey)
            {
                // This is a blocking read of journey check-in requirements, with no cancellation
                // token.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyRequirementsGetAsync(recordLocator, journeyKey).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Retrieves journey Checkin requirements.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}/requirements
            /// Retrieves journey Checkin requirements.
            /// </summary>
            /// <remarks>
            /// This method Retrieves journey Checkin requirements
            /// </remarks>
            /// 
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyRequirementsGetAsync(this IApiService operations, string recordLocator, string journeyKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The using block disposes the response wrapper after
                // Body is read.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyRequirementsGetWithHttpMessagesAsync(recordLocator, journeyKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The requirements come back as an untyped object.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Retrieves Journey checkin status.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}/status
            /// Retrieves Journey checkin status.
            /// </summary>
            /// <remarks>
            /// This method Retrieves Journey checkin status
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGet(this IApiService operations, string recordLocator, string journeyKey)
            {
                // This is a blocking read of journey check-in status. Exceptions are rethrown
                // unwrapped by GetResult.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetAsync(recordLocator, journeyKey).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Retrieves Journey checkin status.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/journey/{journeyKey}/status
            /// Retrieves Journey checkin status.
            /// </summary>
            /// <remarks>
            /// This method Retrieves Journey checkin status
            /// </remarks>
            /// 
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetAsync(this IApiService operations, string recordLocator, string journeyKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The cancellation token is forwarded so callers of the async form can abort the
                // request. No custom headers are sent.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetWithHttpMessagesAsync(recordLocator, journeyKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body survives the using block.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Checkin passengers to specific segment.
            /// POST api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}
            /// Checkin passengers to specific segment.
            /// </summary>
            /// <remarks>
            /// This method Checkin passengers to specific segment
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyPost(this IApiService operations, string recordLocator, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This blocking wrapper checks passengers in for one segment only. Use the journey
                // form to cover every segment at once.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyPostAsync(recordLocator, segmentKey, request).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Checkin passengers to specific segment.
            /// POST api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}
            /// Checkin passengers to specific segment.
            /// </summary>
            /// <remarks>
            /// This method Checkin passengers to specific segment
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyPostAsync(this IApiService operations, string recordLocator, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The segment key and the request, which may be null, are forwarded unchanged. The
                // wrapper is disposed after Body is read.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyPostWithHttpMessagesAsync(recordLocator, segmentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped body is returned.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Cancel checkin passengers for specific segment.
            /// DELETE api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}
            /// Cancel checkin passengers for specific segment.
            /// </summary>
            /// <remarks>
            /// This method cancel checkin for the passengers for specific segment
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyDelete(this IApiService operations, string recordLocator, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This is a blocking wrapper for cancelling check-in on a single segment, and it
                // cannot be cancelled.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyDeleteAsync(recordLocator, segmentKey, request).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Cancel checkin passengers for specific segment.
            /// DELETE api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}
            /// Cancel checkin passengers for specific segment.
            /// </summary>
            /// <remarks>
            /// This method cancel checkin for the passengers for specific segment
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='request'>
            /// optional The Request body contains list of passengers that will be checked in
            /// ## JSON Request body example
            /// <code>
            /// {
            ///   "passengers": [
            ///     { "name": "John James Doe", "passengerKey": 3, "infantPassengerKey": null, "bornOnFlight": false  },
            ///     { "name": "Jane Doe", "passengerKey": 4, "infantPassengerKey": 5, "bornOnFlight": false },
            ///     {"name": "Baby Doe", "passengerKey": 5, "infantPassengerKey": null, "bornOnFlight": false }  ],
            ///   "journeyKey": "202302151000~56~~LAS~~LAX~"
            /// }
            /// </code>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyDeleteAsync(this IApiService operations, string recordLocator, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This is a DELETE with an optional body. No custom headers are sent, and the
                // response wrapper is disposed on exit.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyDeleteWithHttpMessagesAsync(recordLocator, segmentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned as object.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Retrieves segment Checkin requirements.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}/requirements
            /// Retrieves segment Checkin requirements.
            /// </summary>
            /// <remarks>
            /// This method Retrieves segment Checkin requirements
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyRequirementsGet(this IApiService operations, string recordLocator, string segmentKey)
            {
                // This is a blocking read of segment check-in requirements.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyRequirementsGetAsync(recordLocator, segmentKey).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Retrieves segment Checkin requirements.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}/requirements
            /// Retrieves segment Checkin requirements.
            /// </summary>
            /// <remarks>
            /// This method Retrieves segment Checkin requirements
            /// </remarks>
            /// 
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyRequirementsGetAsync(this IApiService operations, string recordLocator, string segmentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The cancellation token is passed through, and the headers argument is null.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyRequirementsGetWithHttpMessagesAsync(recordLocator, segmentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the wrapper is disposed.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Retrieves segment checkin status.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}/status
            /// Retrieves segment checkin status.
            /// </summary>
            /// <remarks>
            /// This method Retrieves segment checkin status
            /// </remarks>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            public static System.Object ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGet(this IApiService operations, string recordLocator, string segmentKey)
            {
                // This is a blocking read of segment check-in status, with no cancellation token.
                return operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetAsync(recordLocator, segmentKey).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Retrieves segment checkin status.
            /// GET api/nsk/v1/bookings/checkin/{recordLocator}/segment/{segmentKey}/status
            /// Retrieves segment checkin status.
            /// </summary>
            /// <remarks>
            /// This method Retrieves segment checkin status
            /// </remarks>
            /// 
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetAsync(this IApiService operations, string recordLocator, string segmentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. ConfigureAwait(false) avoids resuming on the UI
                // context.
                using (var _result = await operations.ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetWithHttpMessagesAsync(recordLocator, segmentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The status is returned untyped.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Retrieves booking quote.
            /// POST api/nsk/v1/bookings/quote
            /// Retrieves booking quote.
            /// </summary>
            /// <remarks>
            /// This service retrieves booking quote. No booking is persisted
            /// </remarks>
            /// <param name='request'>
            /// optional Booking quote request
            /// </param>
            public static System.Object ApiNskV1BookingsQuotePost(this IApiService operations, ItineraryQuoteRequest request = default(ItineraryQuoteRequest))
            {
                // This blocking wrapper asks for a quote. The request defaults to null.
                return operations.ApiNskV1BookingsQuotePostAsync(request).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Retrieves booking quote.
            /// POST api/nsk/v1/bookings/quote
            /// Retrieves booking quote.
            /// </summary>
            /// <remarks>
            /// This service retrieves booking quote. No booking is persisted
            /// </remarks>
            /// <param name='request'>
            /// optional Booking quote request
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsQuotePostAsync(this IApiService operations, ItineraryQuoteRequest request = default(ItineraryQuoteRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The quote request is forwarded unchanged, and the response wrapper is disposed
                // after Body is read.
                using (var _result = await operations.ApiNskV1BookingsQuotePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The quote body is returned as object.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by optional on behalf of agency.
            /// GET api/nsk/v1/bookings/search/byagency
            /// Searches by optional on behalf of agency.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='organizationCode'>
            /// Organization code in which booking needs to be searched
            /// </param>
            /// <param name='firstName'>
            /// First name of the booking
            /// </param>
            /// <param name='lastName'>
            /// Last name of the booking
            /// </param>
            /// <param name='phoneticSearch'>
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByAgencyGet(this IApiService operations, string organizationCode = default(string), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // Every filter is optional and defaults to null. Arguments are forwarded by
                // position, so reordering the parameters here or in the async method silently
                // swaps search fields that share a type, for example destination and origin.
                return operations.ApiNskV1BookingsSearchByAgencyGetAsync(organizationCode, firstName, lastName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches by optional on behalf of agency.
            /// GET api/nsk/v1/bookings/search/byagency
            /// Searches by optional on behalf of agency.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='organizationCode'>
            /// Organization code in which booking needs to be searched
            /// </param>
            /// <param name='firstName'>
            /// First name of the booking
            /// </param>
            /// <param name='lastName'>
            /// Last name of the booking
            /// </param>
            /// <param name='phoneticSearch'>
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByAgencyGetAsync(this IApiService operations, string organizationCode = default(string), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The arguments keep the same positional order as the parameters. The null is the
                // custom headers slot, placed before the cancellation token.
                using (var _result = await operations.ApiNskV1BookingsSearchByAgencyGetWithHttpMessagesAsync(organizationCode, firstName, lastName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Search results come back as an untyped body.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by optional on behalf of agent id.
            /// GET api/nsk/v1/bookings/search/byagent
            /// Searches by optional on behalf of agent id.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='agentId'>
            /// Agent Id which has booking
            /// </param>
            /// <param name='firstName'>
            /// First name of the booking
            /// </param>
            /// <param name='lastName'>
            /// Last name of the booking
            /// </param>
            /// <param name='phoneticSearch'>
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByAgentGet(this IApiService operations, long? agentId = default(long?), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // agentId is a nullable long. The other filters are forwarded by position in the
                // same order as the async signature.
                return operations.ApiNskV1BookingsSearchByAgentGetAsync(agentId, firstName, lastName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches by optional on behalf of agent id.
            /// GET api/nsk/v1/bookings/search/byagent
            /// Searches by optional on behalf of agent id.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='agentId'>
            /// Agent Id which has booking
            /// </param>
            /// <param name='firstName'>
            /// First name of the booking
            /// </param>
            /// <param name='lastName'>
            /// Last name of the booking
            /// </param>
            /// <param name='phoneticSearch'>
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByAgentGetAsync(this IApiService operations, long? agentId = default(long?), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The order must match the async parameter list, because several adjacent
                // parameters are strings and a swap would still compile.
                using (var _result = await operations.ApiNskV1BookingsSearchByAgentGetWithHttpMessagesAsync(agentId, firstName, lastName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned. Paging metadata in the headers, if there is any,
                    // is lost here.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by optional last name.
            /// GET api/nsk/v1/bookings/search/byagentcode
            /// Searches by optional last name.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='agentCode'>
            /// Agent code which has booking
            /// </param>
            /// <param name='domainCode'>
            /// Agent domain code
            /// </param>
            /// <param name='firstName'>
            /// First name of the booking
            /// </param>
            /// <param name='lastName'>
            /// Last name of the booking
            /// </param>
            /// <param name='phoneticSearch'>
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByAgentCodeGet(this IApiService operations, string agentCode = default(string), string domainCode = default(string), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // agentCode and domainCode are both strings and sit next to each other, so keep
                // their order the same in both methods.
                return operations.ApiNskV1BookingsSearchByAgentCodeGetAsync(agentCode, domainCode, firstName, lastName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches by optional last name.
            /// GET api/nsk/v1/bookings/search/byagentcode
            /// Searches by optional last name.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='agentCode'>
            /// Agent code which has booking
            /// </param>
            /// <param name='domainCode'>
            /// Agent domain code
            /// </param>
            /// <param name='firstName'>
            /// First name of the booking
            /// </param>
            /// <param name='lastName'>
            /// Last name of the booking
            /// </param>
            /// <param name='phoneticSearch'>
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByAgentCodeGetAsync(this IApiService operations, string agentCode = default(string), string domainCode = default(string), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The arguments are positional, with null for headers and then the token. The
                // wrapper is disposed after Body is read.
                using (var _result = await operations.ApiNskV1BookingsSearchByAgentCodeGetWithHttpMessagesAsync(agentCode, domainCode, firstName, lastName, phoneticSearch, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Results are returned untyped.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Search by bagTag optional on behalf of agency.
            /// GET api/nsk/v1/bookings/search/bybagtag
            /// Search by bagTag optional on behalf of agency.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria by BagTag.
            /// </remarks>
            /// <param name='bagTag'>
            /// Bag Match number of the Booking to be searched for
            /// </param>
            /// <param name='startUtc'>
            /// Start of flight time range of the Booking to be searched for
            /// </param>
            /// <param name='endUtc'>
            /// End of flight time range of the Booking to be searched for
            /// </param>
            /// <param name='pageSize'>
            /// Number of search results to return. Defaults to returning 50 items on a page.
            /// </param>
            /// <param name='searchArchive'>
            /// Set to true to include searching PNRs older than 90 days. Defaults to false
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByBagTagGet(this IApiService operations, string bagTag = default(string), System.DateTime? startUtc = default(System.DateTime?), System.DateTime? endUtc = default(System.DateTime?), int? pageSize = default(int?), bool? searchArchive = default(bool?))
            {
                // startUtc and endUtc are both DateTime? and are forwarded by position, so
                // swapping them still compiles but reverses the range.
                return operations.ApiNskV1BookingsSearchByBagTagGetAsync(bagTag, startUtc, endUtc, pageSize, searchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Search by bagTag optional on behalf of agency.
            /// GET api/nsk/v1/bookings/search/bybagtag
            /// Search by bagTag optional on behalf of agency.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria by BagTag.
            /// </remarks>
            /// <param name='bagTag'>
            /// Bag Match number of the Booking to be searched for
            /// </param>
            /// <param name='startUtc'>
            /// Start of flight time range of the Booking to be searched for
            /// </param>
            /// <param name='endUtc'>
            /// End of flight time range of the Booking to be searched for
            /// </param>
            /// <param name='pageSize'>
            /// Number of search results to return. Defaults to returning 50 items on a page.
            /// </param>
            /// <param name='searchArchive'>
            /// Set to true to include searching PNRs older than 90 days. Defaults to false
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByBagTagGetAsync(this IApiService operations, string bagTag = default(string), System.DateTime? startUtc = default(System.DateTime?), System.DateTime? endUtc = default(System.DateTime?), int? pageSize = default(int?), bool? searchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The bag-tag search parameters are forwarded in order, and no custom headers are
                // sent.
                using (var _result = await operations.ApiNskV1BookingsSearchByBagTagGetWithHttpMessagesAsync(bagTag, startUtc, endUtc, pageSize, searchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Results are returned as object.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches PNR(s) by common Contact Information fields.
            /// GET api/nsk/v1/bookings/search/bycontact
            /// Searches PNR(s) by common Contact Information fields.
            /// </summary>
            /// <param name='firstName'>
            /// Passenger First Name
            /// </param>
            /// <param name='lastName'>
            /// Passenger Last Name
            /// </param>
            /// <param name='recordLocator'>
            /// Reservation Record Locator
            /// </param>
            /// <param name='phoneNumber'>
            /// Blank phone number will include any emails. Null or '*' only resolve to PNR(s) where
            /// phoneNumber specifically found.
            /// </param>
            /// <param name='emailAddress'>
            /// Blank email address will include any phone numbers. Null or '*' only resolve to
            /// PNR(s) where emailAddress specifically found.
            /// </param>
            /// <param name='sourceOrganization'>
            /// Advanced searching. Requires writing RecordLocators to queue. Identifies queue to
            /// look for RecordLocators that may be old and require retrieving.
            /// </param>
            /// <param name='organizationCode'>
            /// Advanced searching. Organization of the RecordLocator. If searching by location
            /// OrganizationGroupCode may also be set currently in comments.
            /// </param>
            /// <param name='organizationGroupCode'>
            /// Advanced searching. Currently placed on RecordLocators in comment field not populated
            /// from Chameleon.
            /// </param>
            /// <param name='searchArchive'>
            /// Advanced searching. Will write values to queue as information is found that does
            /// not exist on our end before processing.
            /// </param>
            /// <param name='pageSize'>
            /// Defaults to returning 50 items on a page.
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByContactGet(this IApiService operations, string firstName = default(string), string lastName = default(string), string recordLocator = default(string), string phoneNumber = default(string), string emailAddress = default(string), string sourceOrganization = default(string), string organizationCode = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?), int? pageSize = default(int?))
            {
                // Ten optional string, bool and int parameters are forwarded by position. A null
                // phone number or email is passed on as null, not turned into blank, and the
                // parameter docs say those two mean different things.
                return operations.ApiNskV1BookingsSearchByContactGetAsync(firstName, lastName, recordLocator, phoneNumber, emailAddress, sourceOrganization, organizationCode, organizationGroupCode, searchArchive, pageSize).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches PNR(s) by common Contact Information fields.
            /// GET api/nsk/v1/bookings/search/bycontact
            /// Searches PNR(s) by common Contact Information fields.
            /// </summary>
            /// <param name='firstName'>
            /// Passenger First Name
            /// </param>
            /// <param name='lastName'>
            /// Passenger Last Name
            /// </param>
            /// <param name='recordLocator'>
            /// Reservation Record Locator
            /// </param>
            /// <param name='phoneNumber'>
            /// Blank phone number will include any emails. Null or '*' only resolve to PNR(s) where
            /// phoneNumber specifically found.
            /// </param>
            /// <param name='emailAddress'>
            /// Blank email address will include any phone numbers. Null or '*' only resolve to
            /// PNR(s) where emailAddress specifically found.
            /// </param>
            /// <param name='sourceOrganization'>
            /// Advanced searching. Requires writing RecordLocators to queue. Identifies queue to
            /// look for RecordLocators that may be old and require retrieving.
            /// </param>
            /// <param name='organizationCode'>
            /// Advanced searching. Organization of the RecordLocator. If searching by location
            /// OrganizationGroupCode may also be set currently in comments.
            /// </param>
            /// <param name='organizationGroupCode'>
            /// Advanced searching. Currently placed on RecordLocators in comment field not populated
            /// from Chameleon.
            /// </param>
            /// <param name='searchArchive'>
            /// Advanced searching. Will write values to queue as information is found that does
            /// not exist on our end before processing.
            /// </param>
            /// <param name='pageSize'>
            /// Defaults to returning 50 items on a page.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByContactGetAsync(this IApiService operations, string firstName = default(string), string lastName = default(string), string recordLocator = default(string), string phoneNumber = default(string), string emailAddress = default(string), string sourceOrganization = default(string), string organizationCode = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?), int? pageSize = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The order must stay the same as in the signature. The null is the headers slot.
                using (var _result = await operations.ApiNskV1BookingsSearchByContactGetWithHttpMessagesAsync(firstName, lastName, recordLocator, phoneNumber, emailAddress, sourceOrganization, organizationCode, organizationGroupCode, searchArchive, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned before the wrapper is disposed.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by customer's customer number
            /// GET
            /// api/nsk/v1/bookings/search/bycontact/customerNumber
            /// Searches by customer's customer number
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='contactCustomerNumber'>
            /// customer number
            /// </param>
            /// <param name='agentId'>
            /// agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Organization code
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByContactCustomerNumberGet(this IApiService operations, string contactCustomerNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // The customer number, agent id and organization code are forwarded by position,
                // followed by the shared filters.
                return operations.ApiNskV1BookingsSearchByContactCustomerNumberGetAsync(contactCustomerNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches by customer's customer number
            /// GET
            /// api/nsk/v1/bookings/search/bycontact/customerNumber
            /// Searches by customer's customer number
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='contactCustomerNumber'>
            /// customer number
            /// </param>
            /// <param name='agentId'>
            /// agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Organization code
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByContactCustomerNumberGetAsync(this IApiService operations, string contactCustomerNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The filters are forwarded in the same positional order, and no custom headers
                // are sent.
                using (var _result = await operations.ApiNskV1BookingsSearchByContactCustomerNumberGetWithHttpMessagesAsync(contactCustomerNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Results are returned untyped.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by customer's credit card number
            /// GET
            /// api/nsk/v1/bookings/search/bycreditcard
            /// Searches by customer's credit card number
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='creditCardNumber'>
            /// credit card number
            /// </param>
            /// <param name='agentId'>
            /// agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Organization code
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByCreditCardGet(this IApiService operations, string creditCardNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // This blocking wrapper sends the card number to the async method. It cannot be
                // cancelled, and exceptions are rethrown unwrapped.
                return operations.ApiNskV1BookingsSearchByCreditCardGetAsync(creditCardNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches by customer's credit card number
            /// GET
            /// api/nsk/v1/bookings/search/bycreditcard
            /// Searches by customer's credit card number
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='creditCardNumber'>
            /// credit card number
            /// </param>
            /// <param name='agentId'>
            /// agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Organization code
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByCreditCardGetAsync(this IApiService operations, string creditCardNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The card number and filters are forwarded unchanged. The wrapper is disposed
                // after Body is read.
                using (var _result = await operations.ApiNskV1BookingsSearchByCreditCardGetWithHttpMessagesAsync(creditCardNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Results are returned as object.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by customer number optional on behalf of agent id
            /// GET
            /// api/nsk/v1/bookings/search/bycustomer/customerNumber
            /// Searches by customer number optional on behalf of agent id
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='customerNumber'>
            /// customer number of a passenger which has booking
            /// </param>
            /// <param name='agentId'>
            /// agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Organization code
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByCustomerNumberGet(this IApiService operations, string customerNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // The customer number and filters are forwarded by position, and the call blocks
                // the thread until it completes.
                return operations.ApiNskV1BookingsSearchByCustomerNumberGetAsync(customerNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches by customer number optional on behalf of agent id
            /// GET
            /// api/nsk/v1/bookings/search/bycustomer/customerNumber
            /// Searches by customer number optional on behalf of agent id
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='customerNumber'>
            /// customer number of a passenger which has booking
            /// </param>
            /// <param name='agentId'>
            /// agent Id
            /// </param>
            /// <param name='organizationCode'>
            /// Organization code
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByCustomerNumberGetAsync(this IApiService operations, string customerNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same positional order is kept. The null is the headers slot, placed before
                // the token.
                using (var _result = await operations.ApiNskV1BookingsSearchByCustomerNumberGetWithHttpMessagesAsync(customerNumber, agentId, organizationCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by UTC date range.
            /// GET
            /// api/nsk/v1/bookings/search/bydate
            /// Searches by UTC date range.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='startDateUtc'>
            /// Start date to search
            /// </param>
            /// <param name='endDateUtc'>
            /// End date to search
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByDateGet(this IApiService operations, System.DateTime? startDateUtc = default(System.DateTime?), System.DateTime? endDateUtc = default(System.DateTime?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // startDateUtc and endDateUtc are both DateTime? and are forwarded by position, so
                // swapping them compiles but reverses the range.
                return operations.ApiNskV1BookingsSearchByDateGetAsync(startDateUtc, endDateUtc, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }

        /// <summary>
            /// Searches by UTC date range.
            /// GET
            /// api/nsk/v1/bookings/search/bydate
            /// Searches by UTC date range.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='startDateUtc'>
            /// Start date to search
            /// </param>
            /// <param name='endDateUtc'>
            /// End date to search
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Object> ApiNskV1BookingsSearchByDateGetAsync(this IApiService operations, System.DateTime? startDateUtc = default(System.DateTime?), System.DateTime? endDateUtc = default(System.DateTime?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The date range and filters are forwarded, no custom headers are sent, and the
                // wrapper is disposed after Body is read.
                using (var _result = await operations.ApiNskV1BookingsSearchByDateGetWithHttpMessagesAsync(startDateUtc, endDateUtc, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive, null, cancellationToken).ConfigureAwait(false))
                {
                    // Results are returned untyped.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Searches by document identifier.
            /// GET api/nsk/v1/bookings/search/bydocument
            /// Searches by document identifier.
            /// </summary>
            /// <remarks>
            /// This method is used to search booking criteria.
            /// </remarks>
            /// <param name='documentDocumentNumber'>
            /// document number
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// document type code
            /// </param>
            /// <param name='filtersPageSize'>
            /// </param>
            /// <param name='filtersFlightNumber'>
            /// </param>
            /// <param name='filtersDepartureDate'>
            /// </param>
            /// <param name='filtersDestination'>
            /// </param>
            /// <param name='filtersOrigin'>
            /// </param>
            /// <param name='filtersSourceOrganization'>
            /// </param>
            /// <param name='filtersOrganizationGroupCode'>
            /// </param>
            /// <param name='filtersSearchArchive'>
            /// </param>
            public static System.Object ApiNskV1BookingsSearchByDocumentGet(this IApiService operations, string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?))
            {
                // The document number and type code are adjacent strings, so keep their order.
                // This call blocks with no cancellation token.
                return operations.ApiNskV1BookingsSearchByDocumentGetAsync(documentDocumentNumber, documentDocumentTypeCode, filtersPageSize, filtersFlightNumber, filtersDepartureDate, filtersDestination, filtersOrigin, filtersSourceOrganization, filtersOrganizationGroupCode, filtersSearchArchive).GetAwaiter().GetResult();
            }
    }
}
