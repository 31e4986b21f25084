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
            /// Get activity add ons for booking
            /// </summary>
            /// <remarks>
            /// Returns a collection of activity add-ons associated with an existing
            /// booking.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// Optional. Default value is &quot;YY&quot;. Other values
            /// include &quot;N9&quot;. Must match the vendorCode for the
            /// booking.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code to use for the booking, e.g. en-US
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<ActivityProduct>> ApiNskV1BookingAddOnsActivitiesGetAsync(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) lets the rest of this method run on a thread-pool thread
                // instead of going back to the caller's synchronization context. The blocking
                // wrappers in this class depend on this. Without it, a wrapper called on the
                // Xamarin.Forms UI thread would block that thread while the continuation waits to
                // be posted back to it, and neither could proceed. The null argument is the
                // custom-headers dictionary, so only the headers the service client adds are sent.
                using (var _result = await operations.ApiNskV1BookingAddOnsActivitiesGetWithHttpMessagesAsync(vendorCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read inside the using block. The HttpOperationResponse is disposed
                    // on the way out, which also disposes its HTTP request and response messages.
                    // The deserialized body is a separate object, so it can still be returned. A
                    // non-success status or a deserialization failure surfaces as an exception
                    // from the awaited call, so execution reaches this line only with a result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get car add ons for booking
            /// </summary>
            /// <remarks>
            /// Returns a collection of car add-ons associated with an existing
            /// booking.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// Optional. Default value is &quot;YY&quot;. Other values
            /// include &quot;N9&quot;. Must match the vendorCode for the
            /// booking.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code to use for the booking, e.g. en-US
            /// </param>
            public static IList<CarProduct> ApiNskV1BookingAddOnsCarsGet(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string))
            {
                // GetAwaiter().GetResult() blocks the calling thread until the HTTP call finishes.
                // It rethrows the original exception rather than an AggregateException, so callers
                // can catch the same exception types as with the async form. There is no
                // cancellation token, so this call runs until the service responds or the client
                // times out. It stays free of deadlock only because the async method awaits with
                // ConfigureAwait(false).
                return operations.ApiNskV1BookingAddOnsCarsGetAsync(vendorCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get car add ons for booking
            /// </summary>
            /// <remarks>
            /// Returns a collection of car add-ons associated with an existing
            /// booking.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// Optional. Default value is &quot;YY&quot;. Other values
            /// include &quot;N9&quot;. Must match the vendorCode for the
            /// booking.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code to use for the booking, e.g. en-US
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<CarProduct>> ApiNskV1BookingAddOnsCarsGetAsync(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The using block frees the HTTP messages of the response envelope once the body
                // has been taken. A null for custom headers means no extra headers are added to
                // this request. Leaving out ConfigureAwait(false) here would let the blocking car
                // wrapper hang when it is called from the UI thread.
                using (var _result = await operations.ApiNskV1BookingAddOnsCarsGetWithHttpMessagesAsync(vendorCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is the deserialized car list as returned by the service. Nothing
                    // here replaces a null body with an empty list, so callers should check for
                    // null before they enumerate.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get hotel add ons for booking
            /// </summary>
            /// <remarks>
            /// Returns a collection of hotel add-ons associated with an existing
            /// booking.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// Optional. Default value is &quot;YY&quot;. Other values
            /// include &quot;N9&quot;. Must match the vendorCode for the
            /// booking.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code to use for the booking, e.g. en-US
            /// </param>
            public static IList<HotelProduct> ApiNskV1BookingAddOnsHotelsGet(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string))
            {
                // This blocks until the hotel request completes. Exceptions from the async call
                // come out unwrapped through GetResult(). Avoid calling this from the UI thread
                // when the network is slow, because the app freezes for the whole round trip.
                return operations.ApiNskV1BookingAddOnsHotelsGetAsync(vendorCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get hotel add ons for booking
            /// </summary>
            /// <remarks>
            /// Returns a collection of hotel add-ons associated with an existing
            /// booking.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// Optional. Default value is &quot;YY&quot;. Other values
            /// include &quot;N9&quot;. Must match the vendorCode for the
            /// booking.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code to use for the booking, e.g. en-US
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<HotelProduct>> ApiNskV1BookingAddOnsHotelsGetAsync(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The operation and its cancellation token are passed straight through. Cancelling
                // the token aborts the HTTP request and raises an OperationCanceledException to
                // the awaiting caller. ConfigureAwait(false) keeps this safe to call from the
                // blocking wrapper.
                using (var _result = await operations.ApiNskV1BookingAddOnsHotelsGetWithHttpMessagesAsync(vendorCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Hotel products are returned exactly as they were deserialized. The value is
                    // null when the service sends no body, and this method does not turn that into
                    // an empty collection.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the collection of active insurance products.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// Optional. Default value is &quot;YY&quot;. Other values
            /// include &quot;N9&quot;. Must match the vendorCode for the
            /// booking.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code to use for the booking, e.g. en-US
            /// </param>
            public static IList<InsuranceProduct> ApiNskV1BookingAddOnsInsuranceGet(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string))
            {
                // This is the synchronous form of the insurance product lookup. The default
                // vendorCode and cultureCode are null, so they are passed on as null and the
                // service applies its own defaults. It blocks the calling thread and cannot be
                // cancelled.
                return operations.ApiNskV1BookingAddOnsInsuranceGetAsync(vendorCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the collection of active insurance products.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// Optional. Default value is &quot;YY&quot;. Other values
            /// include &quot;N9&quot;. Must match the vendorCode for the
            /// booking.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code to use for the booking, e.g. en-US
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<InsuranceProduct>> ApiNskV1BookingAddOnsInsuranceGetAsync(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The vendor and culture values are forwarded unchanged. The param docs require
                // the vendor code to match the booking's vendor code, and this code does not check
                // that. The response envelope is disposed after the body is read.
                using (var _result = await operations.ApiNskV1BookingAddOnsInsuranceGetWithHttpMessagesAsync(vendorCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The insurance list is returned directly from the deserialized body. It may
                    // be null if the response carried no content.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sells the insurance.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Optional. The sell request containing parameters required for selling
            /// Safe Air insurance.
            /// </param>
            public static object ApiNskV1BookingAddOnsInsurancePost(this IApiService operations, SellInsuranceRequest request = default(SellInsuranceRequest))
            {
                // This blocks until the sell call completes. The request defaults to null, and a
                // null request is passed on as is, so any validation of the sell request happens
                // further down or on the server. Because a sale changes the booking, a caller that
                // gives up after a timeout cannot tell from here whether the sale was made.
                return operations.ApiNskV1BookingAddOnsInsurancePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sells the insurance.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Optional. The sell request containing parameters required for selling
            /// Safe Air insurance.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddOnsInsurancePostAsync(this IApiService operations, SellInsuranceRequest request = default(SellInsuranceRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // There are no custom headers and the caller's token is used. The result is typed
                // as object because the service contract does not declare a specific response
                // type. Callers must inspect or cast the body themselves.
                using (var _result = await operations.ApiNskV1BookingAddOnsInsurancePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned as an untyped object, which may be a JSON token or null
                    // depending on how the service client deserialized the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applies any addon payments to the booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingAddonsPaymentsGet(this IApiService operations)
            {
                // This blocks on the add-on payment call. Despite the GET verb, the summary says
                // it applies payments to the booking, so repeated calls may each change the
                // booking. It has no cancellation path.
                return operations.ApiNskV1BookingAddonsPaymentsGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Applies any addon payments to the booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsPaymentsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the custom-headers slot (null) and the token are passed, because this
                // operation takes no parameters.
                using (var _result = await operations.ApiNskV1BookingAddonsPaymentsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped body is handed back unchanged. Callers must cast or inspect it
                    // according to what the service returns.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns the PDF417 barcode for the booking.
            /// </summary>
            /// <remarks>
            /// The OutputMode setting in the configuration determines what format the
            /// barcode is output to. Currently supported modes are &#39;Image&#39;
            /// (returns a PNG) and &#39;Alphanumeric&#39; (returns a text string).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='data'>
            /// Optional. The barcode data parameter.
            /// </param>
            /// <param name='hmac'>
            /// Optional. The HMAC code for the data.
            /// </param>
            public static object ApiNskV1BookingBarcodeGet(this IApiService operations, string data = default(string), string hmac = default(string))
            {
                // This blocks until the barcode response arrives. data and hmac default to null
                // and are passed through as is. The param docs describe hmac as a code for the
                // data, so the two values are meant to be sent together. Depending on the server's
                // OutputMode setting, the body may be image or text content.
                return operations.ApiNskV1BookingBarcodeGetAsync(data, hmac).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns the PDF417 barcode for the booking.
            /// </summary>
            /// <remarks>
            /// The OutputMode setting in the configuration determines what format the
            /// barcode is output to. Currently supported modes are &#39;Image&#39;
            /// (returns a PNG) and &#39;Alphanumeric&#39; (returns a text string).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='data'>
            /// Optional. The barcode data parameter.
            /// </param>
            /// <param name='hmac'>
            /// Optional. The HMAC code for the data.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingBarcodeGetAsync(this IApiService operations, string data = default(string), string hmac = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The barcode parameters go to the service in the order data, then hmac. Swapping
                // them would still compile, because both are strings.
                using (var _result = await operations.ApiNskV1BookingBarcodeGetWithHttpMessagesAsync(data, hmac, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned object's shape depends on the server's OutputMode setting (an
                    // image or an alphanumeric string), so callers must check its runtime type
                    // before using it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the boarding passes for the given journey.
            /// </summary>
            /// <remarks>
            /// OBSOLETE: Use [POST]/v1/booking/boardingpasses/segment/{segmentKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// The journey key of the boarding passes.
            /// </param>
            /// <param name='request'>
            /// Optional. The filters to restrict the boarding passes.
            /// </param>
            public static object ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPost(this IApiService operations, string journeyKey, BoardingPassFilterRequest request = default(BoardingPassFilterRequest))
            {
                // This is the blocking form of the journey boarding pass request. The remarks mark
                // the endpoint obsolete in favour of the segment form. journeyKey has no default,
                // so callers must supply it. The filter request is optional and may be null.
                return operations.ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPostAsync(journeyKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the boarding passes for the given journey.
            /// </summary>
            /// <remarks>
            /// OBSOLETE: Use [POST]/v1/booking/boardingpasses/segment/{segmentKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// The journey key of the boarding passes.
            /// </param>
            /// <param name='request'>
            /// Optional. The filters to restrict the boarding passes.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPostAsync(this IApiService operations, string journeyKey, BoardingPassFilterRequest request = default(BoardingPassFilterRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The journey key and the filters are forwarded in that order with no extra
                // headers. The response envelope is disposed after its body has been read.
                using (var _result = await operations.ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPostWithHttpMessagesAsync(journeyKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped, so callers must cast it to whatever boarding
                    // pass shape the service sends.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a boarding pass for a passenger with the specified Id on the
            /// specified journey.
            /// </summary>
            /// <remarks>
            /// OBSOLETE: Use [POST]/v1/booking/boardingpasses/segment/{segmentKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// The journey key of the boarding pass.
            /// </param>
            /// <param name='passengerKey'>
            /// The passenger key of the boarding pass.
            /// </param>
            public static object ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPassengerByPassengerKeyGet(this IApiService operations, string journeyKey, string passengerKey)
            {
                // This blocks while one passenger's pass is fetched for a journey. Both keys are
                // strings with no defaults, and they must be passed in journey-then-passenger
                // order.
                return operations.ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPassengerByPassengerKeyGetAsync(journeyKey, passengerKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a boarding pass for a passenger with the specified Id on the
            /// specified journey.
            /// </summary>
            /// <remarks>
            /// OBSOLETE: Use [POST]/v1/booking/boardingpasses/segment/{segmentKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// The journey key of the boarding pass.
            /// </param>
            /// <param name='passengerKey'>
            /// The passenger key of the boarding pass.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPassengerByPassengerKeyGetAsync(this IApiService operations, string journeyKey, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // journeyKey comes first and passengerKey second. Because the two have the same
                // type, transposing them would compile and send the wrong keys.
                // ConfigureAwait(false) keeps the blocking wrapper from deadlocking.
                using (var _result = await operations.ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPassengerByPassengerKeyGetWithHttpMessagesAsync(journeyKey, passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped body for the single passenger pass is returned as received.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the boarding passes for the given segment.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key of the boarding passes.
            /// </param>
            /// <param name='request'>
            /// Optional. The filters to restrict the boarding passes.
            /// </param>
            public static object ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPost(this IApiService operations, string segmentKey, BoardingPassPassengerFilterRequest request = default(BoardingPassPassengerFilterRequest))
            {
                // This is the blocking form of the segment boarding pass request. The filter type
                // here is BoardingPassPassengerFilterRequest, not the filter type used by the
                // journey form.
                return operations.ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPostAsync(segmentKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the boarding passes for the given segment.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key of the boarding passes.
            /// </param>
            /// <param name='request'>
            /// Optional. The filters to restrict the boarding passes.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPostAsync(this IApiService operations, string segmentKey, BoardingPassPassengerFilterRequest request = default(BoardingPassPassengerFilterRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The segment key and the optional filter are forwarded unchanged. The caller's
                // token can cancel the request.
                using (var _result = await operations.ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPostWithHttpMessagesAsync(segmentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped result is returned. The envelope is disposed as this method
                    // exits.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a boarding pass for a passenger with the specified Id on the
            /// specified segment.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key of the boarding pass.
            /// </param>
            /// <param name='passengerKey'>
            /// The passenger key of the boarding pass.
            /// </param>
            public static object ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPassengerByPassengerKeyGet(this IApiService operations, string segmentKey, string passengerKey)
            {
                // This blocks while a single passenger's pass is fetched for a segment. It
                // rethrows the first exception unwrapped.
                return operations.ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPassengerByPassengerKeyGetAsync(segmentKey, passengerKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a boarding pass for a passenger with the specified Id on the
            /// specified segment.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key of the boarding pass.
            /// </param>
            /// <param name='passengerKey'>
            /// The passenger key of the boarding pass.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPassengerByPassengerKeyGetAsync(this IApiService operations, string segmentKey, string passengerKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The segment key comes first and the passenger key second, matching the order of
                // the URL path segments.
                using (var _result = await operations.ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPassengerByPassengerKeyGetWithHttpMessagesAsync(segmentKey, passengerKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deserialized body is returned as an object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Records a ready for travel status on the segment for the
            /// journey/segment on the provided passengers and reserves them a
            /// boarding pass if available.
            /// </summary>
            /// <remarks>
            /// POST v1/booking/checkin/journey/{journeyKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the passengers to be checked in on a particular
            /// journey.
            /// </param>
            public static object ApiNskV1BookingCheckinJourneyByJourneyKeyPost(this IApiService operations, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This blocks on the journey check-in. The call changes passenger status on the
                // server. If the thread is abandoned or the client times out, the check-in may
                // still have been recorded, so callers should query the status before they retry.
                return operations.ApiNskV1BookingCheckinJourneyByJourneyKeyPostAsync(journeyKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Records a ready for travel status on the segment for the
            /// journey/segment on the provided passengers and reserves them a
            /// boarding pass if available.
            /// </summary>
            /// <remarks>
            /// POST v1/booking/checkin/journey/{journeyKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the passengers to be checked in on a particular
            /// journey.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinJourneyByJourneyKeyPostAsync(this IApiService operations, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The journey key and the passenger request are sent with no custom headers. A
                // null request is forwarded as null, because no check is made here.
                using (var _result = await operations.ApiNskV1BookingCheckinJourneyByJourneyKeyPostWithHttpMessagesAsync(journeyKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The check-in result is returned untyped, and callers interpret its contents.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Records a ready for travel status on the segment for the
            /// journey/segment on the provided passengers and removes the boarding
            /// pass.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the segment keys and passengers to undo a
            /// check-in.
            /// </param>
            public static object ApiNskV1BookingCheckinJourneyByJourneyKeyDelete(this IApiService operations, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This blocks on undoing the journey check-in. It uses the same request type as
                // the check-in POST, but the HTTP DELETE goes to the same route.
                return operations.ApiNskV1BookingCheckinJourneyByJourneyKeyDeleteAsync(journeyKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Records a ready for travel status on the segment for the
            /// journey/segment on the provided passengers and removes the boarding
            /// pass.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the segment keys and passengers to undo a
            /// check-in.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinJourneyByJourneyKeyDeleteAsync(this IApiService operations, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The DELETE carries a request body here. The request type is shared with the
                // check-in POST, so the same object shape describes which passengers to un-check.
                using (var _result = await operations.ApiNskV1BookingCheckinJourneyByJourneyKeyDeleteWithHttpMessagesAsync(journeyKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped body of the delete response is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the check-in journey requirements on the journey speciifed.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/journey/{journeyKey}/requirements.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            public static object ApiNskV1BookingCheckinJourneyByJourneyKeyRequirementsGet(this IApiService operations, string journeyKey)
            {
                // This blocks while the check-in requirements for a journey are read. It is a
                // read-only GET, so a retry after a failure does not change the booking.
                return operations.ApiNskV1BookingCheckinJourneyByJourneyKeyRequirementsGetAsync(journeyKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the check-in journey requirements on the journey speciifed.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/journey/{journeyKey}/requirements.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinJourneyByJourneyKeyRequirementsGetAsync(this IApiService operations, string journeyKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the journey key is needed. No headers are added and cancellation passes
                // straight through.
                using (var _result = await operations.ApiNskV1BookingCheckinJourneyByJourneyKeyRequirementsGetWithHttpMessagesAsync(journeyKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The requirements come back as an untyped object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the check-in journey status on the journey speciifed.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/journey/{journeyKey}/status
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            public static object ApiNskV1BookingCheckinJourneyByJourneyKeyStatusGet(this IApiService operations, string journeyKey)
            {
                // This blocks while the journey check-in status is read. The call is read-only.
                return operations.ApiNskV1BookingCheckinJourneyByJourneyKeyStatusGetAsync(journeyKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the check-in journey status on the journey speciifed.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/journey/{journeyKey}/status
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='journeyKey'>
            /// A unique identifier for the booking (for new style booking code
            /// generation).
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinJourneyByJourneyKeyStatusGetAsync(this IApiService operations, string journeyKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The journey key is forwarded, and the response envelope is disposed after its
                // body is read.
                using (var _result = await operations.ApiNskV1BookingCheckinJourneyByJourneyKeyStatusGetWithHttpMessagesAsync(journeyKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped status body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Records a ready for travel status on the segment for the
            /// journey/segment on the provided passengers and reserves them a
            /// boarding pass if available.
            /// </summary>
            /// <remarks>
            /// POST v1/booking/checkin/segment/{segmentKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the passengers to be checked in on a particular
            /// segment.
            /// </param>
            public static object ApiNskV1BookingCheckinSegmentBySegmentKeyPost(this IApiService operations, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This blocks on segment check-in. Like the journey form, it changes server state,
                // so a retry after a timeout can repeat an action that has already been applied.
                return operations.ApiNskV1BookingCheckinSegmentBySegmentKeyPostAsync(segmentKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Records a ready for travel status on the segment for the
            /// journey/segment on the provided passengers and reserves them a
            /// boarding pass if available.
            /// </summary>
            /// <remarks>
            /// POST v1/booking/checkin/segment/{segmentKey}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the passengers to be checked in on a particular
            /// segment.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinSegmentBySegmentKeyPostAsync(this IApiService operations, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The segment key and the passenger request are forwarded. The request type is the
                // same CheckinPassengersRequest that the journey check-in uses.
                using (var _result = await operations.ApiNskV1BookingCheckinSegmentBySegmentKeyPostWithHttpMessagesAsync(segmentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The check-in response is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Records a nott ready for travel status on the segment for the
            /// journey/segment on the provided passengers and removes the boarding
            /// pass.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the passenger keys to undo the check-in for.
            /// </param>
            public static object ApiNskV1BookingCheckinSegmentBySegmentKeyDelete(this IApiService operations, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest))
            {
                // This blocks on undoing a segment check-in.
                return operations.ApiNskV1BookingCheckinSegmentBySegmentKeyDeleteAsync(segmentKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Records a nott ready for travel status on the segment for the
            /// journey/segment on the provided passengers and removes the boarding
            /// pass.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            /// <param name='request'>
            /// Optional. A list of the passenger keys to undo the check-in for.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinSegmentBySegmentKeyDeleteAsync(this IApiService operations, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The DELETE sends the passenger request as its body, together with the segment
                // key in the route.
                using (var _result = await operations.ApiNskV1BookingCheckinSegmentBySegmentKeyDeleteWithHttpMessagesAsync(segmentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped body of the undo response is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the check-in status on the segment speciifed.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/segment/{segmentKey}/requirements.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            public static object ApiNskV1BookingCheckinSegmentBySegmentKeyRequirementsGet(this IApiService operations, string segmentKey)
            {
                // This blocks while the segment requirements are read. It has no side effects.
                return operations.ApiNskV1BookingCheckinSegmentBySegmentKeyRequirementsGetAsync(segmentKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the check-in status on the segment speciifed.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/segment/{segmentKey}/requirements.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinSegmentBySegmentKeyRequirementsGetAsync(this IApiService operations, string segmentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The segment key is forwarded, and no custom headers are sent.
                using (var _result = await operations.ApiNskV1BookingCheckinSegmentBySegmentKeyRequirementsGetWithHttpMessagesAsync(segmentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The requirements are returned as an untyped object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the check-in segment status on the journey specified.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/segment/{segmentKey}/status
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            public static object ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGet(this IApiService operations, string segmentKey)
            {
                // This blocks while the segment check-in status is read.
                return operations.ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGetAsync(segmentKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the check-in segment status on the journey specified.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/checkin/segment/{segmentKey}/status
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='segmentKey'>
            /// The segment key for use in a check-in request.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGetAsync(this IApiService operations, string segmentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The segment key and the token are forwarded. ConfigureAwait(false) protects the
                // blocking wrapper.
                using (var _result = await operations.ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGetWithHttpMessagesAsync(segmentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped status body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a collection of comments associated with the booking.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/comments
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingCommentsGet(this IApiService operations)
            {
                // This blocks while booking comments are read. It takes no key, so the booking is
                // the one held by the service session.
                return operations.ApiNskV1BookingCommentsGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a collection of comments associated with the booking.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/comments
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCommentsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // This parameterless call passes only the null headers and the token.
                using (var _result = await operations.ApiNskV1BookingCommentsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The comments body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Replace the collection of comments attached to the booking.
            /// </summary>
            /// <remarks>
            /// POST v1/booking/comments.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the comments for the booking.
            /// </param>
            public static object ApiNskV1BookingCommentsPost(this IApiService operations, BookingCommentsRequest request = default(BookingCommentsRequest))
            {
                // This blocks on replacing all booking comments. The summary describes a full
                // replacement, so any comment left out of the request is removed rather than kept.
                return operations.ApiNskV1BookingCommentsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Replace the collection of comments attached to the booking.
            /// </summary>
            /// <remarks>
            /// POST v1/booking/comments.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the comments for the booking.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingCommentsPostAsync(this IApiService operations, BookingCommentsRequest request = default(BookingCommentsRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The comment request is forwarded unchanged. If it is null, nothing is
                // substituted for it here.
                using (var _result = await operations.ApiNskV1BookingCommentsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped response body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the contacts for the current booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingContactsGet(this IApiService operations)
            {
                // This blocks while the session booking's contacts are read.
                return operations.ApiNskV1BookingContactsGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the contacts for the current booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the null headers and the token are sent.
                using (var _result = await operations.ApiNskV1BookingContactsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The contacts are returned as an untyped object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Adds a new contact to the booking for the given contact type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the new contact to append to the
            /// booking.
            /// </param>
            public static object ApiNskV1BookingContactsPost(this IApiService operations, Contact request = default(Contact))
            {
                // This blocks on adding a contact. The request type here is Contact, while the PUT
                // uses ContactRequest.
                return operations.ApiNskV1BookingContactsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds a new contact to the booking for the given contact type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the new contact to append to the
            /// booking.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsPostAsync(this IApiService operations, Contact request = default(Contact), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The Contact request is forwarded, and the envelope is disposed after the body is
                // read.
                using (var _result = await operations.ApiNskV1BookingContactsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped result of the add is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the contact for the given contact type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to retrieve.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodeGet(this IApiService operations, string contactTypeCode)
            {
                // This blocks while the contact for one type code is read.
                return operations.ApiNskV1BookingContactsByContactTypeCodeGetAsync(contactTypeCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the contact for the given contact type.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodeGetAsync(this IApiService operations, string contactTypeCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The type code is sent as part of the route.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodeGetWithHttpMessagesAsync(contactTypeCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The contact body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sets the contact on the booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to replace.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the contact record to replace the
            /// existing contact record.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodePut(this IApiService operations, string contactTypeCode, ContactRequest request = default(ContactRequest))
            {
                // This blocks on a full replacement of the contact for the given type code.
                return operations.ApiNskV1BookingContactsByContactTypeCodePutAsync(contactTypeCode, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sets the contact on the booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to replace.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the contact record to replace the
            /// existing contact record.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodePutAsync(this IApiService operations, string contactTypeCode, ContactRequest request = default(ContactRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The type code and the replacement request are forwarded together.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodePutWithHttpMessagesAsync(contactTypeCode, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped replacement response is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Deletes the contact from the booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to delete.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodeDelete(this IApiService operations, string contactTypeCode)
            {
                // This blocks on deleting the contact for the type code.
                return operations.ApiNskV1BookingContactsByContactTypeCodeDeleteAsync(contactTypeCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Deletes the contact from the booking.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to delete.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodeDeleteAsync(this IApiService operations, string contactTypeCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the type code, the null headers and the token are sent.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodeDeleteWithHttpMessagesAsync(contactTypeCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped delete response is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sets some partial information on the booking contact.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to update.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the partial contact record to
            /// update.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodePatch(this IApiService operations, string contactTypeCode, DeltaMapperContactBase request = default(DeltaMapperContactBase))
            {
                // This blocks on a partial update. Its DeltaMapperContactBase carries only the
                // fields to change, unlike the full replacement done by the PUT.
                return operations.ApiNskV1BookingContactsByContactTypeCodePatchAsync(contactTypeCode, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sets some partial information on the booking contact.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the contact to update.
            /// </param>
            /// <param name='request'>
            /// Optional. The request containing the partial contact record to
            /// update.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodePatchAsync(this IApiService operations, string contactTypeCode, DeltaMapperContactBase request = default(DeltaMapperContactBase), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The delta request goes out as a PATCH with the type code in the route.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodePatchWithHttpMessagesAsync(contactTypeCode, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped patch response is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the collection of phone numbers for the booking.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/contacts/{contactTypeCode}/phonenumbers.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code to list the phone numbers for.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodePhoneNumbersGet(this IApiService operations, string contactTypeCode)
            {
                // This blocks while the phone numbers for one contact type are listed.
                return operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersGetAsync(contactTypeCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the collection of phone numbers for the booking.
            /// </summary>
            /// <remarks>
            /// GET v1/booking/contacts/{contactTypeCode}/phonenumbers.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code to list the phone numbers for.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersGetAsync(this IApiService operations, string contactTypeCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The contact type code is forwarded unchanged.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersGetWithHttpMessagesAsync(contactTypeCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped list body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates a new phone number associated with the contact record.
            /// </summary>
            /// <remarks>
            /// PhoneNumberTypeCode must be unique per contact.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code to create a phone number against.
            /// </param>
            /// <param name='request'>
            /// Optional. The new phone number request.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodePhoneNumbersPost(this IApiService operations, string contactTypeCode, PhoneNumber request = default(PhoneNumber))
            {
                // This blocks on creating a phone number. The remarks require PhoneNumberTypeCode
                // to be unique per contact, so adding a duplicate type is left for the server to
                // reject.
                return operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersPostAsync(contactTypeCode, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates a new phone number associated with the contact record.
            /// </summary>
            /// <remarks>
            /// PhoneNumberTypeCode must be unique per contact.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code to create a phone number against.
            /// </param>
            /// <param name='request'>
            /// Optional. The new phone number request.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersPostAsync(this IApiService operations, string contactTypeCode, PhoneNumber request = default(PhoneNumber), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The contact type and the new number are forwarded in that order.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersPostWithHttpMessagesAsync(contactTypeCode, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped create response is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the specified phone number from the contact.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the phone number to locate.
            /// </param>
            /// <param name='phoneNumberType'>
            /// The phone number type code of the phone number to locate.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeGet(this IApiService operations, string contactTypeCode, string phoneNumberType)
            {
                // This blocks while one phone number is read by its contact type and phone type.
                return operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeGetAsync(contactTypeCode, phoneNumberType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the specified phone number from the contact.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the phone number to locate.
            /// </param>
            /// <param name='phoneNumberType'>
            /// The phone number type code of the phone number to locate.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeGetAsync(this IApiService operations, string contactTypeCode, string phoneNumberType, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both codes are strings and must be passed in contact-then-phone order.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeGetWithHttpMessagesAsync(contactTypeCode, phoneNumberType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The phone number body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates a phone number associated with the booking contact.
            /// </summary>
            /// <remarks>
            /// Number must not be empty.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code to update an associated phone number for.
            /// </param>
            /// <param name='phoneNumberType'>
            /// The phone number type of the phone number to update
            /// </param>
            /// <param name='request'>
            /// Optional. The update phone number request.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypePut(this IApiService operations, string contactTypeCode, string phoneNumberType, PhoneNumberBase request = default(PhoneNumberBase))
            {
                // This blocks on updating a phone number. The remarks require a non-empty number,
                // and the server enforces this rather than this method.
                return operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypePutAsync(contactTypeCode, phoneNumberType, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Updates a phone number associated with the booking contact.
            /// </summary>
            /// <remarks>
            /// Number must not be empty.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code to update an associated phone number for.
            /// </param>
            /// <param name='phoneNumberType'>
            /// The phone number type of the phone number to update
            /// </param>
            /// <param name='request'>
            /// Optional. The update phone number request.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypePutAsync(this IApiService operations, string contactTypeCode, string phoneNumberType, PhoneNumberBase request = default(PhoneNumberBase), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The two codes and the PhoneNumberBase request are forwarded, followed by the
                // null headers and the token.
                using (var _result = await operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypePutWithHttpMessagesAsync(contactTypeCode, phoneNumberType, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped update response is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Delete a phone number record from the booking.
            /// </summary>
            /// <remarks>
            /// DELETE /v1/booking/contacts/{contactTypeCode}/phonenumbers/{phoneNumberTypeCode}.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactTypeCode'>
            /// The contact type code of the phone number to delete.
            /// </param>
            /// <param name='phoneNumberType'>
            /// The phone number type code of the record in the contact to delete.
            /// </param>
            public static object ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeDelete(this IApiService operations, string contactTypeCode, string phoneNumberType)
            {
                // This blocks on deleting a phone number by its contact type and phone type. The
                // order of the two codes matters, because both are strings.
                return operations.ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeDeleteAsync(contactTypeCode, phoneNumberType).GetAwaiter().GetResult();
            }
    }
}
