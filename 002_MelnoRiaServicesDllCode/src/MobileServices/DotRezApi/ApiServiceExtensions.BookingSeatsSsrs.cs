namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;
    using Models;
    using CancellationToken = System.Threading.CancellationToken;

    /// <summary>
    /// Booking
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Removes a booking from queue on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be removed from a queue on a journey,
            /// segment, or flight level. It will operate for all passengers in the selected
            /// booking at the selected level or you can optionally provide a list of
            /// passenger keys to further narrow down specifically the passengers you would
            /// like to operate on at the selected journey, segment or flight
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingQueueDelete(this IApiService operations, BookingQueueRequest request = default(BookingQueueRequest))
        {
            // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
            // rethrows the original exception rather than wrapping it in an AggregateException, so
            // callers catch the same exception types as with the async form. Calling this from the
            // Xamarin.Forms UI thread freezes the UI for the whole round trip.
            return operations.ApiNskV1BookingQueueDeleteAsync(request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Removes a booking from queue on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be removed from a queue on a journey,
            /// segment, or flight level. It will operate for all passengers in the selected
            /// booking at the selected level or you can optionally provide a list of
            /// passenger keys to further narrow down specifically the passengers you would
            /// like to operate on at the selected journey, segment or flight
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingQueueDeleteAsync(this IApiService operations, BookingQueueRequest request = default(BookingQueueRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) stops the continuation from resuming on the caller's
            // synchronization context. The blocking wrapper above depends on this: if the
            // continuation needed the UI thread while that thread sat in GetResult, neither could
            // proceed. The null argument sends no per-call custom headers. A null request is
            // passed through unchanged.
            using (var _result = await operations.ApiNskV1BookingQueueDeleteWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
            {
                // Body is already deserialized when the call returns, so reading it inside the
                // using block and returning it is valid. The using then disposes the response
                // wrapper and its HTTP messages. Because the result is typed as object, callers
                // must check its runtime type before using it.
                return _result.Body;
            }
        }

            /// <summary>
            /// Resets a booking on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be reset on a journey, segment, flight,
            /// or passenger level. It will operate for all journeys, segments, flights, and
            /// passengers in the booking structure selected. The service needs the
            /// bookingKey to locate the correct booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
        public static object ApiNskV1BookingResetDelete(this IApiService operations)
        {
            // This is a blocking form with no parameters. No booking key is passed here, so the
            // service has to locate the booking from state it already holds for this session.
            // Exceptions surface unwrapped through GetResult.
            return operations.ApiNskV1BookingResetDeleteAsync().GetAwaiter().GetResult();
        }

            /// <summary>
            /// Resets a booking on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be reset on a journey, segment, flight,
            /// or passenger level. It will operate for all journeys, segments, flights, and
            /// passengers in the booking structure selected. The service needs the
            /// bookingKey to locate the correct booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingResetDeleteAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The cancellation token is the only input that changes the request. Cancelling it
            // aborts the HTTP call, and the exception reaches the caller from the await.
            // ConfigureAwait(false) keeps the blocking wrapper from deadlocking on a UI context.
            using (var _result = await operations.ApiNskV1BookingResetDeleteWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed once Body has been read. Only the deserialized body
                // escapes, so status code and headers are not available to callers of this method.
                return _result.Body;
            }
        }

            /// <summary>
            /// Retrieves a booking
            /// </summary>
            /// <remarks>
            /// This service allows the retrieval of a booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='destination'>
            /// Destination
            /// </param>
            /// <param name='origin'>
            /// Origin
            /// </param>
            /// <param name='firstName'>
            /// First name encrypted
            /// </param>
            /// <param name='lastName'>
            /// Last name encrypted
            /// </param>
            /// <param name='agentName'>
            /// Agent name
            /// </param>
            /// <param name='contactCustomerNumber'>
            /// Contact customer number
            /// </param>
            /// <param name='creditCardNumber'>
            /// Credit card number encrypted
            /// </param>
            /// <param name='customerNumber'>
            /// Customer number
            /// </param>
            /// <param name='documentDocumentNumber'>
            /// Document document number encrypted
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// Document document type code
            /// </param>
            /// <param name='flightNumber'>
            /// Flight number
            /// </param>
            /// <param name='osTag'>
            /// OS tag
            /// </param>
            /// <param name='phoneNumber'>
            /// Phone number encrypted
            /// </param>
            /// <param name='osTagEndDate'>
            /// UTC OS end date, in ISO-8601 with offset or 'Z' for zero. E.g. - '2012-07-02',
            /// '2012-07-02-08:00' for PDT, '2012-07-02-07:00' for MST, '2012-07-02Z' for UTC.
            /// When provided will include only bookings that have active OS tags that expire
            /// on or before the provided date. Dates are inclusive in the search range.
            /// </param>
            /// <param name='osTagStartDate'>
            /// UTC OS start date, in ISO-8601 with offset or 'Z' for zero. E.g. - '2012-07-02',
            /// '2012-07-02-08:00' for PDT, '2012-07-02-07:00' for MST, '2012-07-02Z' for UTC.
            /// When provided will include only bookings that have active OS tags that start
            /// on or after the provided date. Dates are inclusive in the search range.
            /// </param>
            /// <param name='departureDate'>
            /// Departure date, as yyyy-mm-dd. Dates are inclusive in the search range and will
            /// search against active segments on a booking.
            /// </param>
        public static object ApiNskV1BookingRetrieveGet(this IApiService operations, string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?))
        {
            // All eighteen filters are forwarded by position, in the same order as the async
            // signature. Reordering parameters in either method without updating this call would
            // silently swap values of the same type, for example origin and destination, which are
            // both strings. Unset filters stay null and are handed to the lower layer as null.
            return operations.ApiNskV1BookingRetrieveGetAsync(recordLocator, emailAddress, destination, origin, firstName, lastName, agentName, contactCustomerNumber, creditCardNumber, customerNumber, documentDocumentNumber, documentDocumentTypeCode, flightNumber, osTag, phoneNumber, osTagEndDate, osTagStartDate, departureDate).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Retrieves a booking
            /// </summary>
            /// <remarks>
            /// This service allows the retrieval of a booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='destination'>
            /// Destination
            /// </param>
            /// <param name='origin'>
            /// Origin
            /// </param>
            /// <param name='firstName'>
            /// First name encrypted
            /// </param>
            /// <param name='lastName'>
            /// Last name encrypted
            /// </param>
            /// <param name='agentName'>
            /// Agent name
            /// </param>
            /// <param name='contactCustomerNumber'>
            /// Contact customer number
            /// </param>
            /// <param name='creditCardNumber'>
            /// Credit card number encrypted
            /// </param>
            /// <param name='customerNumber'>
            /// Customer number
            /// </param>
            /// <param name='documentDocumentNumber'>
            /// Document document number encrypted
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// Document document type code
            /// </param>
            /// <param name='flightNumber'>
            /// Flight number
            /// </param>
            /// <param name='osTag'>
            /// OS tag
            /// </param>
            /// <param name='phoneNumber'>
            /// Phone number encrypted
            /// </param>
            /// <param name='osTagEndDate'>
            /// UTC OS end date, in ISO-8601 with offset or 'Z' for zero. E.g. - '2012-07-02',
            /// '2012-07-02-08:00' for PDT, '2012-07-02-07:00' for MST, '2012-07-02Z' for UTC.
            /// When provided will include only bookings that have active OS tags that expire
            /// on or before the provided date. Dates are inclusive in the search range.
            /// </param>
            /// <param name='osTagStartDate'>
            /// UTC OS start date, in ISO-8601 with offset or 'Z' for zero. E.g. - '2012-07-02',
            /// '2012-07-02-08:00' for PDT, '2012-07-02-07:00' for MST, '2012-07-02Z' for UTC.
            /// When provided will include only bookings that have active OS tags that start
            /// on or after the provided date. Dates are inclusive in the search range.
            /// </param>
            /// <param name='departureDate'>
            /// Departure date, as yyyy-mm-dd. Dates are inclusive in the search range and will
            /// search against active segments on a booking.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingRetrieveGetAsync(this IApiService operations, string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Positional forwarding again, followed by null for custom headers and then the token.
            // The three nullable dates are passed as DateTime? values unchanged. Their text format
            // and time zone are set by the lower layer, not here. The name, card, document and
            // phone filters are documented as expecting encrypted values, and this method passes
            // whatever it is given.
            using (var _result = await operations.ApiNskV1BookingRetrieveGetWithHttpMessagesAsync(recordLocator, emailAddress, destination, origin, firstName, lastName, agentName, contactCustomerNumber, creditCardNumber, customerNumber, documentDocumentNumber, documentDocumentTypeCode, flightNumber, osTag, phoneNumber, osTagEndDate, osTagStartDate, departureDate, null, cancellationToken).ConfigureAwait(false))
            {
                // The result may describe zero, one or many bookings. This wrapper does not
                // inspect it, and it returns the body as an untyped object.
                return _result.Body;
            }
        }

            /// <summary>
            /// Retrieves a booking
            /// </summary>
            /// <remarks>
            /// This service allows the retrieval of a booking using booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key header
            /// </param>
        public static object ApiNskV1BookingRetrieveByBookingKeyGet(this IApiService operations, string bookingKey)
        {
            // bookingKey has no default, unlike most parameters in this class, so every caller
            // must supply it. Any null or empty check belongs to the lower layer, not to this
            // wrapper.
            return operations.ApiNskV1BookingRetrieveByBookingKeyGetAsync(bookingKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Retrieves a booking
            /// </summary>
            /// <remarks>
            /// This service allows the retrieval of a booking using booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key header
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingRetrieveByBookingKeyGetAsync(this IApiService operations, string bookingKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The booking key is forwarded as given, and the token goes last. Disposal after
            // reading Body is the same as in the other wrappers.
            using (var _result = await operations.ApiNskV1BookingRetrieveByBookingKeyGetWithHttpMessagesAsync(bookingKey, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

            /// <summary>
            /// Retrieves a booking
            /// </summary>
            /// <remarks>
            /// This service allows the retrieval of a booking using a record locator
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
        public static object ApiNskV1BookingRetrieveByRecordLocatorByRecordLocatorGet(this IApiService operations, string recordLocator)
        {
            // recordLocator is required here, whereas the filtered retrieve treats it as an
            // optional filter. This is a blocking form that rethrows the service exception
            // unwrapped.
            return operations.ApiNskV1BookingRetrieveByRecordLocatorByRecordLocatorGetAsync(recordLocator).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Retrieves a booking
            /// </summary>
            /// <remarks>
            /// This service allows the retrieval of a booking using a record locator
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingRetrieveByRecordLocatorByRecordLocatorGetAsync(this IApiService operations, string recordLocator, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The locator is forwarded as given. Any casing or trimming rules are applied by the
            // service, not by this method.
            using (var _result = await operations.ApiNskV1BookingRetrieveByRecordLocatorByRecordLocatorGetWithHttpMessagesAsync(recordLocator, null, cancellationToken).ConfigureAwait(false))
            {
                // The body returns as object, and disposal follows the read.
                return _result.Body;
            }
        }

            /// <summary>
            /// Returns all available seatmaps for a booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeSeatFees'>
            /// Whether or not to include seat fee and availability information on the
            /// returned seatmap model. At VC's performing large numbers of
            /// seatmap operations or in PSS's with a large number of seat fees: It is
            /// recommended that these retrievals be avoided and the costs returned by
            /// the seat assignment or quote service used when deciding between
            /// availablity of and fees for seats
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Whether or not to include the property lookup object
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code
            /// </param>
        public static object ApiNskV1BookingSeatmapsGet(this IApiService operations, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string))
        {
            // All three arguments are optional. Leaving includeSeatFees null lets the service
            // choose its own default. The parameter docs advise against fee retrieval for large
            // volumes of seatmap calls, so set it to true only when the fees are actually needed.
            return operations.ApiNskV1BookingSeatmapsGetAsync(includeSeatFees, includePropertyLookup, cultureCode).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Returns all available seatmaps for a booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeSeatFees'>
            /// Whether or not to include seat fee and availability information on the
            /// returned seatmap model. At VC's performing large numbers of
            /// seatmap operations or in PSS's with a large number of seat fees: It is
            /// recommended that these retrievals be avoided and the costs returned by
            /// the seat assignment or quote service used when deciding between
            /// availablity of and fees for seats
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Whether or not to include the property lookup object
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSeatmapsGetAsync(this IApiService operations, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The flags are forwarded as nullable values, so null and false can reach the service
            // as different inputs. ConfigureAwait(false) protects the blocking form above.
            using (var _result = await operations.ApiNskV1BookingSeatmapsGetWithHttpMessagesAsync(includeSeatFees, includePropertyLookup, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The seatmaps body is returned untyped, and the response is disposed.
                return _result.Body;
            }
        }

            /// <summary>
            /// Returns all available seatmaps for a journey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='includeSeatFees'>
            /// Whether or not to include seat fee and availability information on the
            /// returned seatmap model. At VC's performing large numbers of
            /// seatmap operations or in PSS's with a large number of seat fees: It is
            /// recommended that these retrievals be avoided and the costs returned by
            /// the seat assignment or quote service used when deciding between
            /// availablity of and fees for seats
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Whether or not to include the property lookup object
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code
            /// </param>
        public static object ApiNskV1BookingSeatmapsJourneyByJourneyKeyGet(this IApiService operations, string journeyKey, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string))
        {
            // journeyKey is required. The other arguments mirror the booking-wide seatmap call, so
            // the same guidance on fees applies.
            return operations.ApiNskV1BookingSeatmapsJourneyByJourneyKeyGetAsync(journeyKey, includeSeatFees, includePropertyLookup, cultureCode).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Returns all available seatmaps for a journey
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='includeSeatFees'>
            /// Whether or not to include seat fee and availability information on the
            /// returned seatmap model. At VC's performing large numbers of
            /// seatmap operations or in PSS's with a large number of seat fees: It is
            /// recommended that these retrievals be avoided and the costs returned by
            /// the seat assignment or quote service used when deciding between
            /// availablity of and fees for seats
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Whether or not to include the property lookup object
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSeatmapsJourneyByJourneyKeyGetAsync(this IApiService operations, string journeyKey, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Arguments keep the order key, fees, property lookup, culture, then headers and
            // token. Two of these are bool? values, so swapping them would still compile; keep the
            // order exactly as in the signature.
            using (var _result = await operations.ApiNskV1BookingSeatmapsJourneyByJourneyKeyGetWithHttpMessagesAsync(journeyKey, includeSeatFees, includePropertyLookup, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped after the response is disposed.
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets the seatmap for a segment
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='includeSeatFees'>
            /// Whether or not to include seat fee and availability information on the
            /// returned seatmap model. At VC's performing large numbers of
            /// seatmap operations or in PSS's with a large number of seat fees: It is
            /// recommended that these retrievals be avoided and the costs returned by
            /// the seat assignment or quote service used when deciding between
            /// availablity of and fees for seats
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Whether or not to include the property lookup object
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code
            /// </param>
        public static object ApiNskV1BookingSeatmapsSegmentBySegmentKeyGet(this IApiService operations, string segmentKey, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string))
        {
            // segmentKey is required. This is the single-segment counterpart of the journey
            // seatmap call, with the same optional flags.
            return operations.ApiNskV1BookingSeatmapsSegmentBySegmentKeyGetAsync(segmentKey, includeSeatFees, includePropertyLookup, cultureCode).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets the seatmap for a segment
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='includeSeatFees'>
            /// Whether or not to include seat fee and availability information on the
            /// returned seatmap model. At VC's performing large numbers of
            /// seatmap operations or in PSS's with a large number of seat fees: It is
            /// recommended that these retrievals be avoided and the costs returned by
            /// the seat assignment or quote service used when deciding between
            /// availablity of and fees for seats
            /// </param>
            /// <param name='includePropertyLookup'>
            /// Whether or not to include the property lookup object
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSeatmapsSegmentBySegmentKeyGetAsync(this IApiService operations, string segmentKey, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The same positional order as the journey variant, with the segment key in front. The
            // null argument sends no custom headers.
            using (var _result = await operations.ApiNskV1BookingSeatmapsSegmentBySegmentKeyGetWithHttpMessagesAsync(segmentKey, includeSeatFees, includePropertyLookup, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The seatmap body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Assigns seats to primary passengers and their dependents on a booking
            /// </summary>
            /// <remarks>
            /// This service will allow for automatic assignment of seats to passengers in
            /// PSSs where the vendor seat assignment plugin determines
            /// the seting of the seats based upon static rules define at the object level.
            /// VCs only
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='primaryPassengerKey'>
            /// Primary passenger key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyPost(this IApiService operations, string primaryPassengerKey, AutoAssignRequest request = default(AutoAssignRequest))
        {
            // primaryPassengerKey is required, and request may be null. The remarks limit this
            // operation to a particular kind of deployment, but this client does not enforce that.
            return operations.ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyPostAsync(primaryPassengerKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Assigns seats to primary passengers and their dependents on a booking
            /// </summary>
            /// <remarks>
            /// This service will allow for automatic assignment of seats to passengers in
            /// PSSs where the vendor seat assignment plugin determines
            /// the seting of the seats based upon static rules define at the object level.
            /// VCs only
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='primaryPassengerKey'>
            /// Primary passenger key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyPostAsync(this IApiService operations, string primaryPassengerKey, AutoAssignRequest request = default(AutoAssignRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // A POST forwarded with the key first and the request second. A null request is passed
            // to the lower layer as null.
            using (var _result = await operations.ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyPostWithHttpMessagesAsync(primaryPassengerKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is whatever the service reports for the assignment. It is returned
                // untyped and the response is disposed.
                return _result.Body;
            }
        }

            /// <summary>
            /// Assigns seats to primary passengers and their dependents on the specified
            /// journey
            /// </summary>
            /// <remarks>
            /// This service will allow for automatic assignment of seats to passengers in
            /// PSSs where the vendor seat assignment plugin determines
            /// the seting of the seats based upon static rules define at the object level.
            /// VCs only
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='primaryPassengerKey'>
            /// Primary passenger key
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyJourneyByJourneyKeyPost(this IApiService operations, string primaryPassengerKey, string journeyKey, AutoAssignRequest request = default(AutoAssignRequest))
        {
            // Both keys are required strings in the order passenger, then journey. Swapping them
            // still compiles, so keep the order fixed.
            return operations.ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyJourneyByJourneyKeyPostAsync(primaryPassengerKey, journeyKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Assigns seats to primary passengers and their dependents on the specified
            /// journey
            /// </summary>
            /// <remarks>
            /// This service will allow for automatic assignment of seats to passengers in
            /// PSSs where the vendor seat assignment plugin determines
            /// the seting of the seats based upon static rules define at the object level.
            /// VCs only
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='primaryPassengerKey'>
            /// Primary passenger key
            /// </param>
            /// <param name='journeyKey'>
            /// Journey key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyJourneyByJourneyKeyPostAsync(this IApiService operations, string primaryPassengerKey, string journeyKey, AutoAssignRequest request = default(AutoAssignRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both keys are forwarded positionally, followed by the request, null headers and the
            // token.
            using (var _result = await operations.ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyJourneyByJourneyKeyPostWithHttpMessagesAsync(primaryPassengerKey, journeyKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Assigns seats to primary passengers and their dependents on the specified
            /// segment
            /// </summary>
            /// <remarks>
            /// This service will allow for automatic assignment of seats to passengers in
            /// PSSs where the vendor seat assignment plugin determines
            /// the seting of the seats based upon static rules define at the object level.
            /// VCs only
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='primaryPassengerKey'>
            /// Primary passenger key
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSeatsAutoByPrimaryPassengerKeySegmentBySegmentKeyPost(this IApiService operations, string primaryPassengerKey, string segmentKey, AutoAssignRequest request = default(AutoAssignRequest))
        {
            // Both keys are required strings in the order passenger, then segment. Swapping them
            // still compiles.
            return operations.ApiNskV1BookingSeatsAutoByPrimaryPassengerKeySegmentBySegmentKeyPostAsync(primaryPassengerKey, segmentKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Assigns seats to primary passengers and their dependents on the specified
            /// segment
            /// </summary>
            /// <remarks>
            /// This service will allow for automatic assignment of seats to passengers in
            /// PSSs where the vendor seat assignment plugin determines
            /// the seting of the seats based upon static rules define at the object level.
            /// VCs only
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='primaryPassengerKey'>
            /// Primary passenger key
            /// </param>
            /// <param name='segmentKey'>
            /// Segment key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSeatsAutoByPrimaryPassengerKeySegmentBySegmentKeyPostAsync(this IApiService operations, string primaryPassengerKey, string segmentKey, AutoAssignRequest request = default(AutoAssignRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The passenger key and segment key are forwarded in order, with the request after
            // them.
            using (var _result = await operations.ApiNskV1BookingSeatsAutoByPrimaryPassengerKeySegmentBySegmentKeyPostWithHttpMessagesAsync(primaryPassengerKey, segmentKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped after disposal.
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets SSRs for a booking
            /// </summary>
            /// <remarks>
            /// This service will retrieve all SSRs for a booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
        public static object ApiNskV1BookingSsrsGet(this IApiService operations)
        {
            // Takes no arguments, so the booking comes from the service's current state. This is a
            // blocking form.
            return operations.ApiNskV1BookingSsrsGetAsync().GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets SSRs for a booking
            /// </summary>
            /// <remarks>
            /// This service will retrieve all SSRs for a booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the token varies between calls. ConfigureAwait(false) avoids resuming on the
            // caller's context.
            using (var _result = await operations.ApiNskV1BookingSsrsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The SSR list is returned untyped. An empty booking yields whatever body the
                // service sends back.
                return _result.Body;
            }
        }

            /// <summary>
            /// Reads Ssrs for keys requested
            /// </summary>
            /// <remarks>
            /// This service will read SSRs by the the provided list of Ssr keys
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSsrsPost(this IApiService operations, SsrByKeysRequest request = default(SsrByKeysRequest))
        {
            // Reads SSRs by a list of keys carried in the request. The request is optional at the
            // C# level and can be null.
            return operations.ApiNskV1BookingSsrsPostAsync(request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Reads Ssrs for keys requested
            /// </summary>
            /// <remarks>
            /// This service will read SSRs by the the provided list of Ssr keys
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsPostAsync(this IApiService operations, SsrByKeysRequest request = default(SsrByKeysRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // This POST is a read, so repeating it has no effect on the booking as far as the
            // remarks describe.
            using (var _result = await operations.ApiNskV1BookingSsrsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped and the response is disposed.
                return _result.Body;
            }
        }

            /// <summary>
            /// Reads an Ssr by key
            /// </summary>
            /// <remarks>
            /// This service will return an Ssr when provided a valid SsrKey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrKey'>
            /// Ssr key
            /// </param>
        public static object ApiNskV1BookingSsrsBySsrKeyGet(this IApiService operations, string ssrKey)
        {
            // ssrKey is required. This is a blocking read of a single SSR.
            return operations.ApiNskV1BookingSsrsBySsrKeyGetAsync(ssrKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Reads an Ssr by key
            /// </summary>
            /// <remarks>
            /// This service will return an Ssr when provided a valid SsrKey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrKey'>
            /// Ssr key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsBySsrKeyGetAsync(this IApiService operations, string ssrKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The key is forwarded as given, with no validation in this wrapper.
            using (var _result = await operations.ApiNskV1BookingSsrsBySsrKeyGetWithHttpMessagesAsync(ssrKey, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Updates an Ssr by key
            /// </summary>
            /// <remarks>
            /// This service will update an Ssr when provided a valid SsrKey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrKey'>
            /// Ssr key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSsrsBySsrKeyPost(this IApiService operations, string ssrKey, SingleSsrByKeyRequest request = default(SingleSsrByKeyRequest))
        {
            // Updates the SSR named by ssrKey. The request is optional and may be null.
            return operations.ApiNskV1BookingSsrsBySsrKeyPostAsync(ssrKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Updates an Ssr by key
            /// </summary>
            /// <remarks>
            /// This service will update an Ssr when provided a valid SsrKey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrKey'>
            /// Ssr key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsBySsrKeyPostAsync(this IApiService operations, string ssrKey, SingleSsrByKeyRequest request = default(SingleSsrByKeyRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The key is passed first and the request second. Both are forwarded unchanged.
            using (var _result = await operations.ApiNskV1BookingSsrsBySsrKeyPostWithHttpMessagesAsync(ssrKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped after disposal.
                return _result.Body;
            }
        }

            /// <summary>
            /// Removes an Ssr by key
            /// </summary>
            /// <remarks>
            /// This service will remove an Ssr when provided a valid SsrKey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrKey'>
            /// Ssr key
            /// </param>
        public static object ApiNskV1BookingSsrsBySsrKeyDelete(this IApiService operations, string ssrKey)
        {
            // Removes the SSR named by ssrKey. This is a blocking form, and failures surface as
            // unwrapped exceptions.
            return operations.ApiNskV1BookingSsrsBySsrKeyDeleteAsync(ssrKey).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Removes an Ssr by key
            /// </summary>
            /// <remarks>
            /// This service will remove an Ssr when provided a valid SsrKey
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrKey'>
            /// Ssr key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsBySsrKeyDeleteAsync(this IApiService operations, string ssrKey, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A DELETE is forwarded with the key, null headers and the token.
            using (var _result = await operations.ApiNskV1BookingSsrsBySsrKeyDeleteWithHttpMessagesAsync(ssrKey, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Checks the availablility of an SSR
            /// </summary>
            /// <remarks>
            /// The booking ssrs availability service allows you to check by ssr key or by
            /// ssr code, the availibility of an ssr in a structure that can be specified to
            /// a particular passenger or group of passenger (and their dependents), or
            /// journey, or segment. Passenger/Journey/Segment must currently be withen the
            /// provided booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSsrsAvailabilityPost(this IApiService operations, SsrAvailabilityRequest request = default(SsrAvailabilityRequest))
        {
            // The request may specify an SSR by key or by code, and be scoped to passengers, a
            // journey or a segment within the booking. This wrapper forwards it as given.
            return operations.ApiNskV1BookingSsrsAvailabilityPostAsync(request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Checks the availablility of an SSR
            /// </summary>
            /// <remarks>
            /// The booking ssrs availability service allows you to check by ssr key or by
            /// ssr code, the availibility of an ssr in a structure that can be specified to
            /// a particular passenger or group of passenger (and their dependents), or
            /// journey, or segment. Passenger/Journey/Segment must currently be withen the
            /// provided booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsAvailabilityPostAsync(this IApiService operations, SsrAvailabilityRequest request = default(SsrAvailabilityRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The availability check is forwarded as a POST. A null request stays null.
            using (var _result = await operations.ApiNskV1BookingSsrsAvailabilityPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
            {
                // The availability result is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Adds SSRs to a booking
            /// </summary>
            /// <remarks>
            /// This service will allow for manual addition of SSRs when a booking exists.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSsrsManualPost(this IApiService operations, SsrsRequest request = default(SsrsRequest))
        {
            // Adds SSRs manually. The remarks require an existing booking, which is not checked
            // here.
            return operations.ApiNskV1BookingSsrsManualPostAsync(request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Adds SSRs to a booking
            /// </summary>
            /// <remarks>
            /// This service will allow for manual addition of SSRs when a booking exists.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsManualPostAsync(this IApiService operations, SsrsRequest request = default(SsrsRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request is forwarded unchanged.
            using (var _result = await operations.ApiNskV1BookingSsrsManualPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped after disposal.
                return _result.Body;
            }
        }

            /// <summary>
            /// Deletes SSRs from a booking
            /// </summary>
            /// <remarks>
            /// This service will allow for manual deletion of SSRs when a booking exists.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingSsrsManualDelete(this IApiService operations, PassengerSsrKey request = default(PassengerSsrKey))
        {
            // Deletion takes a PassengerSsrKey as its request body rather than a path key.
            return operations.ApiNskV1BookingSsrsManualDeleteAsync(request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Deletes SSRs from a booking
            /// </summary>
            /// <remarks>
            /// This service will allow for manual deletion of SSRs when a booking exists.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingSsrsManualDeleteAsync(this IApiService operations, PassengerSsrKey request = default(PassengerSsrKey), CancellationToken cancellationToken = default(CancellationToken))
        {
            // A DELETE is forwarded with a request body.
            using (var _result = await operations.ApiNskV1BookingSsrsManualDeleteWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets a flag indicating if the Ssrs element has been loaded on a booking
            /// </summary>
            /// <remarks>
            /// This service returns a bool flag indicating if the Ssrs element has been
            /// loaded on the booking and also will return all Ssrs if loaded for booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
        public static object ApiNskV1BookingStatusGet(this IApiService operations)
        {
            // Returns the loaded flag and, when loaded, the SSRs. This is a blocking form.
            return operations.ApiNskV1BookingStatusGetAsync().GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets a flag indicating if the Ssrs element has been loaded on a booking
            /// </summary>
            /// <remarks>
            /// This service returns a bool flag indicating if the Ssrs element has been
            /// loaded on the booking and also will return all Ssrs if loaded for booking
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingStatusGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the token is forwarded.
            using (var _result = await operations.ApiNskV1BookingStatusGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The flag and SSRs come back inside one untyped body.
                return _result.Body;
            }
        }

            /// <summary>
            /// Searches for bookings
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='destination'>
            /// Destination
            /// </param>
            /// <param name='origin'>
            /// Origin
            /// </param>
            /// <param name='firstName'>
            /// First name
            /// </param>
            /// <param name='lastName'>
            /// Last name
            /// </param>
            /// <param name='agentName'>
            /// Agent name
            /// </param>
            /// <param name='contactCustomerNumber'>
            /// Contact customer number
            /// </param>
            /// <param name='creditCardNumber'>
            /// Credit card number
            /// </param>
            /// <param name='customerNumber'>
            /// Customer number
            /// </param>
            /// <param name='documentDocumentNumber'>
            /// Document number
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// Document type code
            /// </param>
            /// <param name='flightNumber'>
            /// Flight number
            /// </param>
            /// <param name='osTag'>
            /// OS tag
            /// </param>
            /// <param name='phoneNumber'>
            /// Phone number
            /// </param>
            /// <param name='osTagEndDate'>
            /// OS tag end date
            /// </param>
            /// <param name='osTagStartDate'>
            /// OS tag start date
            /// </param>
            /// <param name='departureDate'>
            /// Departure date
            /// </param>
        public static object ApiNskV1BookingsGet(this IApiService operations, string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?))
        {
            // The same eighteen filters as the booking retrieve, in the same positional order. A
            // change to either signature must be mirrored in this forwarding call.
            return operations.ApiNskV1BookingsGetAsync(recordLocator, emailAddress, destination, origin, firstName, lastName, agentName, contactCustomerNumber, creditCardNumber, customerNumber, documentDocumentNumber, documentDocumentTypeCode, flightNumber, osTag, phoneNumber, osTagEndDate, osTagStartDate, departureDate).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Searches for bookings
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
            /// <param name='emailAddress'>
            /// Email address
            /// </param>
            /// <param name='destination'>
            /// Destination
            /// </param>
            /// <param name='origin'>
            /// Origin
            /// </param>
            /// <param name='firstName'>
            /// First name
            /// </param>
            /// <param name='lastName'>
            /// Last name
            /// </param>
            /// <param name='agentName'>
            /// Agent name
            /// </param>
            /// <param name='contactCustomerNumber'>
            /// Contact customer number
            /// </param>
            /// <param name='creditCardNumber'>
            /// Credit card number
            /// </param>
            /// <param name='customerNumber'>
            /// Customer number
            /// </param>
            /// <param name='documentDocumentNumber'>
            /// Document number
            /// </param>
            /// <param name='documentDocumentTypeCode'>
            /// Document type code
            /// </param>
            /// <param name='flightNumber'>
            /// Flight number
            /// </param>
            /// <param name='osTag'>
            /// OS tag
            /// </param>
            /// <param name='phoneNumber'>
            /// Phone number
            /// </param>
            /// <param name='osTagEndDate'>
            /// OS tag end date
            /// </param>
            /// <param name='osTagStartDate'>
            /// OS tag start date
            /// </param>
            /// <param name='departureDate'>
            /// Departure date
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsGetAsync(this IApiService operations, string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Filters are forwarded positionally, then null headers, then the token. Unset filters
            // remain null.
            using (var _result = await operations.ApiNskV1BookingsGetWithHttpMessagesAsync(recordLocator, emailAddress, destination, origin, firstName, lastName, agentName, contactCustomerNumber, creditCardNumber, customerNumber, documentDocumentNumber, documentDocumentTypeCode, flightNumber, osTag, phoneNumber, osTagEndDate, osTagStartDate, departureDate, null, cancellationToken).ConfigureAwait(false))
            {
                // The search result is returned untyped. It may contain no matches.
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets booking history
            /// </summary>
            /// <remarks>
            /// Retrieves booking history by booking key and type
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
        public static object ApiNskV1BookingsByBookingKeyHistoryGet(this IApiService operations, string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?))
        {
            // bookingKey is required. lastPageKey and pageSize drive paging: pass the key from the
            // previous page to fetch the next one. Null pageSize leaves the page size to the
            // service.
            return operations.ApiNskV1BookingsByBookingKeyHistoryGetAsync(bookingKey, eventParameter, lastPageKey, pageSize).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets booking history
            /// </summary>
            /// <remarks>
            /// Retrieves booking history by booking key and type
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsByBookingKeyHistoryGetAsync(this IApiService operations, string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The order is key, event, page key, size. eventParameter and lastPageKey are both
            // strings, so swapping them would compile.
            using (var _result = await operations.ApiNskV1BookingsByBookingKeyHistoryGetWithHttpMessagesAsync(bookingKey, eventParameter, lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped and includes whatever paging data the service
                // supplies.
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets booking history flight move
            /// </summary>
            /// <remarks>
            /// Retrieves booking history flight move history by booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
        public static object ApiNskV1BookingsByBookingKeyHistoryFlightMoveGet(this IApiService operations, string bookingKey, string lastPageKey = default(string), int? pageSize = default(int?))
        {
            // Unlike the other history calls, this one takes no event parameter. It pages the same
            // way with lastPageKey and pageSize.
            return operations.ApiNskV1BookingsByBookingKeyHistoryFlightMoveGetAsync(bookingKey, lastPageKey, pageSize).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets booking history flight move
            /// </summary>
            /// <remarks>
            /// Retrieves booking history flight move history by booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsByBookingKeyHistoryFlightMoveGetAsync(this IApiService operations, string bookingKey, string lastPageKey = default(string), int? pageSize = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Forwards the key, page key and size in that order.
            using (var _result = await operations.ApiNskV1BookingsByBookingKeyHistoryFlightMoveGetWithHttpMessagesAsync(bookingKey, lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets booking history seat assignment
            /// </summary>
            /// <remarks>
            /// Retrieves booking history seat assignment history by booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
        public static object ApiNskV1BookingsByBookingKeyHistorySeatAssignmentGet(this IApiService operations, string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?))
        {
            // Same parameters as the general history call. Keep eventParameter ahead of
            // lastPageKey.
            return operations.ApiNskV1BookingsByBookingKeyHistorySeatAssignmentGetAsync(bookingKey, eventParameter, lastPageKey, pageSize).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets booking history seat assignment
            /// </summary>
            /// <remarks>
            /// Retrieves booking history seat assignment history by booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsByBookingKeyHistorySeatAssignmentGetAsync(this IApiService operations, string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Arguments are forwarded positionally, followed by null headers and the token.
            using (var _result = await operations.ApiNskV1BookingsByBookingKeyHistorySeatAssignmentGetWithHttpMessagesAsync(bookingKey, eventParameter, lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped after disposal.
                return _result.Body;
            }
        }

            /// <summary>
            /// Gets booking history segment change
            /// </summary>
            /// <remarks>
            /// Retrieves booking history segment change history by booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
        public static object ApiNskV1BookingsByBookingKeyHistorySegmentChangeGet(this IApiService operations, string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?))
        {
            // Same paging and event parameters as the other history reads.
            return operations.ApiNskV1BookingsByBookingKeyHistorySegmentChangeGetAsync(bookingKey, eventParameter, lastPageKey, pageSize).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Gets booking history segment change
            /// </summary>
            /// <remarks>
            /// Retrieves booking history segment change history by booking key
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsByBookingKeyHistorySegmentChangeGetAsync(this IApiService operations, string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Forwarded in the order key, event, page key, size.
            using (var _result = await operations.ApiNskV1BookingsByBookingKeyHistorySegmentChangeGetWithHttpMessagesAsync(bookingKey, eventParameter, lastPageKey, pageSize, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Queues a booking on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be queued on a journey, segment, or
            /// flight level. It will operate for all passengers in the selected booking at
            /// the selected level or you can optionally provide a list of passenger keys to
            /// further narrow down specifically the passengers you would like to operate on
            /// at the selected journey, segment or flight
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingsByBookingKeyQueuePost(this IApiService operations, string bookingKey, BookingQueueRequest request = default(BookingQueueRequest))
        {
            // Queues the booking identified by bookingKey. Without passenger keys in the request,
            // the operation applies to all passengers at the selected level.
            return operations.ApiNskV1BookingsByBookingKeyQueuePostAsync(bookingKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Queues a booking on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be queued on a journey, segment, or
            /// flight level. It will operate for all passengers in the selected booking at
            /// the selected level or you can optionally provide a list of passenger keys to
            /// further narrow down specifically the passengers you would like to operate on
            /// at the selected journey, segment or flight
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsByBookingKeyQueuePostAsync(this IApiService operations, string bookingKey, BookingQueueRequest request = default(BookingQueueRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // A POST with the key in front of the request.
            using (var _result = await operations.ApiNskV1BookingsByBookingKeyQueuePostWithHttpMessagesAsync(bookingKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Removes a booking from queue on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be removed from a queue on a journey,
            /// segment, or flight level. It will operate for all passengers in the selected
            /// booking at the selected level or you can optionally provide a list of
            /// passenger keys to further narrow down specifically the passengers you would
            /// like to operate on at the selected journey, segment or flight
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingsByBookingKeyQueueDelete(this IApiService operations, string bookingKey, BookingQueueRequest request = default(BookingQueueRequest))
        {
            // Keyed counterpart of the session-level queue delete defined first in this class.
            return operations.ApiNskV1BookingsByBookingKeyQueueDeleteAsync(bookingKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Removes a booking from queue on a journey, segment, flight or passenger level
            /// </summary>
            /// <remarks>
            /// This service allows for a booking to be removed from a queue on a journey,
            /// segment, or flight level. It will operate for all passengers in the selected
            /// booking at the selected level or you can optionally provide a list of
            /// passenger keys to further narrow down specifically the passengers you would
            /// like to operate on at the selected journey, segment or flight
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsByBookingKeyQueueDeleteAsync(this IApiService operations, string bookingKey, BookingQueueRequest request = default(BookingQueueRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // A DELETE carrying both the booking key and the request.
            using (var _result = await operations.ApiNskV1BookingsByBookingKeyQueueDeleteWithHttpMessagesAsync(bookingKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped after disposal.
                return _result.Body;
            }
        }

            /// <summary>
            /// Appends a historical entry on a booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
        public static object ApiNskV1BookingsByBookingKeyQueueHistoryPost(this IApiService operations, string bookingKey, BookingQueueHistoryRequest request = default(BookingQueueHistoryRequest))
        {
            // Appends a history entry. Each call adds a new entry, so a retry after a timeout may
            // record it twice.
            return operations.ApiNskV1BookingsByBookingKeyQueueHistoryPostAsync(bookingKey, request).GetAwaiter().GetResult();
        }

            /// <summary>
            /// Appends a historical entry on a booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='bookingKey'>
            /// Booking key
            /// </param>
            /// <param name='request'>
            /// The request containing the information necessary to perform this action
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async System.Threading.Tasks.Task<object> ApiNskV1BookingsByBookingKeyQueueHistoryPostAsync(this IApiService operations, string bookingKey, BookingQueueHistoryRequest request = default(BookingQueueHistoryRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Forwards the key and request in order.
            using (var _result = await operations.ApiNskV1BookingsByBookingKeyQueueHistoryPostWithHttpMessagesAsync(bookingKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned untyped.
                return _result.Body;
            }
        }

            /// <summary>
            /// Retrieves a booking
            /// </summary>
            /// <remarks>
            /// Retrieves a booking by record locator
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// Record locator
            /// </param>
        public static object ApiNskV1BookingsByRecordLocatorGet(this IApiService operations, string recordLocator)
        {
            // recordLocator is required. This blocks in the same way as the other synchronous
            // forms.
            return operations.ApiNskV1BookingsByRecordLocatorGetAsync(recordLocator).GetAwaiter().GetResult();
        }
    }
}
