namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using System.Threading;
    using System.Threading.Tasks;
    using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
    using CancellationToken = System.Threading.CancellationToken;

    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Update Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Modify the data within an existing Booking Queue Item. Applications can
            /// use this method to modify the time a booking will be worked or the status
            /// of the booking (e.g. closed). The Member's Agent Position must have a
            /// MemberQueueAllocationType level of Modify (MQ or above) for the queue where
            /// the modifications will be made.
            /// 
            /// See <a href="#section/Known-limitations">Known Limitations</a> prior to
            /// modifying a booking from the queue.
            /// </remarks>
            /// <param name='bookingQueueCode'>
            /// This is a code that corresponds to a queue.
            /// The valid queue codes for this server
            /// </param>
            /// <param name='bookingQueueItemKey'>
            /// This is a unique identifier associated with a booking queue item.
            /// </param>
            /// <param name='request'>
            /// An existing Booking Queue to be updated.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyPutAsync(this IApiService operations, string bookingQueueCode, string bookingQueueItemKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.MoveBookingQueueItemBase request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.MoveBookingQueueItemBase), CancellationToken cancellationToken = default(CancellationToken))
        {
            // request defaults to null and is forwarded unchanged, so any check for a missing
            // update model happens in the called method, not here. bookingQueueCode and
            // bookingQueueItemKey are both strings, so swapping them still compiles. If the
            // awaited call throws or is cancelled, no response exists to dispose and the exception
            // goes straight to the caller.
            using (var _result = await operations.ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyPutWithHttpMessagesAsync(bookingQueueCode, bookingQueueItemKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the deserialized body leaves this method. Leaving the using block disposes
                // the response, which releases the HTTP request and response messages, so the
                // status code and response headers are not available to the caller.
                return _result.Body;
            }
        }
            /// <summary>
            /// Remove Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Remove an item from a booking queue. The Member's Agent position must have
            /// a MemberQueueAllocationType level of modify (MQ or above) for the queue
            /// where the deletion will take place.
            /// 
            /// See <a href="#section/Known-limitations">Known Limitations</a> prior to
            /// removing a booking from the queue.
            /// </remarks>
            /// <param name='bookingQueueCode'>
            /// This is a code that corresponds to a queue.
            /// The valid queue codes for this server
            /// </param>
            /// <param name='bookingQueueItemKey'>
            /// This is a unique identifier associated with a booking queue item.
            /// </param>
            /// <param name='request'>
            /// The parameters of the deletion.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyDelete(this IApiService operations, string bookingQueueCode, string bookingQueueItemKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DeleteBookingQueueItemBaseRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DeleteBookingQueueItemBaseRequest))
        {
            // GetAwaiter().GetResult() rethrows the original exception instead of wrapping it in
            // an AggregateException, so callers catch the same exception types as with the
            // asynchronous form. This form always uses the default cancellation token, so once
            // started it runs until it completes or fails. It also blocks the calling thread for
            // the whole round trip.
            return operations.ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyDeleteAsync(bookingQueueCode, bookingQueueItemKey, request).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Remove Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Remove an item from a booking queue. The Member's Agent position must have
            /// a MemberQueueAllocationType level of modify (MQ or above) for the queue
            /// where the deletion will take place.
            /// 
            /// See <a href="#section/Known-limitations">Known Limitations</a> prior to
            /// removing a booking from the queue.
            /// </remarks>
            /// <param name='bookingQueueCode'>
            /// This is a code that corresponds to a queue.
            /// The valid queue codes for this server
            /// </param>
            /// <param name='bookingQueueItemKey'>
            /// This is a unique identifier associated with a booking queue item.
            /// </param>
            /// <param name='request'>
            /// The parameters of the deletion.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyDeleteAsync(this IApiService operations, string bookingQueueCode, string bookingQueueItemKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DeleteBookingQueueItemBaseRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DeleteBookingQueueItemBaseRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) keeps this method's own continuation off the caller's
            // synchronization context, so the continuation never waits for a thread that a
            // blocking wrapper is holding. Callers that await this method from the UI thread still
            // resume there, because their own await captures the context separately. The delete
            // request model is optional and passed on unchanged.
            using (var _result = await operations.ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyDeleteWithHttpMessagesAsync(bookingQueueCode, bookingQueueItemKey, request, null, cancellationToken).ConfigureAwait(false))
            {
                // The declared type is object, so this signature promises no model. The caller
                // must inspect or cast whatever the body holds.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Next Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Retrieve the next item in the booking queue. The expectation is that the
            /// application will call this end-point frequently in order to process the
            /// next item in the queue.
            /// 
            /// <example>
            /// On the server side, each queue maintains a single flag
            /// that determines if NextsAreAllowed. If this is
            /// true for a particular queue, any member with a queue
            /// position that allows the member to view the queue
            /// will be allowed to call this API to
            /// obtain the next queue. If the flag is false, then
            /// any member with a queue position that allows the
            /// member to view the queue, plus be an owner of the
            /// next queue item. An example implementation would
            /// have an agent force an API call to obtain the next
            /// queue to clear the flag, and then any agent from
            /// that point forward who can view the queue can pull
            /// the queue items without restriction. Another
            /// implementation would be allow all agents to call
            /// Get Next from any queue for which they have
            /// permission to view the queue, hence ignoring the
            /// flag.
            /// </example>
            /// </remarks>
            /// <param name='bookingQueueCode'>
            /// This is a code that corresponds to a queue.
            /// The valid queue codes for this server
            /// </param>
            /// <param name='subQueueCode'>
            /// This is a code that corresponds to a subqueue.
            /// The valid subqueue codes for this server.
            /// This is an optional switch. When the subqueue code is not provided, the
            /// "Next" queue item is chosen, otherwise the subqueue code criteria is applied
            /// when finding the "Next" queue item.
            /// </param>
            /// <param name='startDate'>
            /// Only items added to the queue within the range of the Start date and the End
            /// date will be eligible for the response. <br />
            /// <br />
            /// **Note:** The date and time information passed into the API must
            /// be in UTC. All date and time information from the API will be
            /// returned in UTC.
            /// </param>
            /// <param name='endDate'>
            /// Only items added to the queue within the range of the Start date and the End
            /// date will be eligible for the response. <br />
            /// <br />
            /// **Note:** The date and time information passed into the API must
            /// be in UTC. All date and time information from the API will be
            /// returned in UTC.
            /// </param>
            /// <param name='password'>
            /// If an item is locked by another member, this is the password he or she
            /// assigned to it
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1QueuesBookingsByBookingQueueCodeNextGet(this IApiService operations, string bookingQueueCode, string subQueueCode = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string password = default(string))
        {
            // This form blocks until the asynchronous form finishes and cannot be cancelled,
            // because it passes no token. A null password, subqueue code, start date or end date
            // is forwarded as is; this wrapper applies no default date range and does not convert
            // the dates to UTC.
            return operations.ApiNskV1QueuesBookingsByBookingQueueCodeNextGetAsync(bookingQueueCode, subQueueCode, startDate, endDate, password).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Next Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Retrieve the next item in the booking queue. The expectation is that the
            /// application will call this end-point frequently in order to process the
            /// next item in the queue.
            /// 
            /// <example>
            /// On the server side, each queue maintains a single flag
            /// that determines if NextsAreAllowed. If this is
            /// true for a particular queue, any member with a queue
            /// position that allows the member to view the queue
            /// will be allowed to call this API to
            /// obtain the next queue. If the flag is false, then
            /// any member with a queue position that allows the
            /// member to view the queue, plus be an owner of the
            /// next queue item. An example implementation would
            /// have an agent force an API call to obtain the next
            /// queue to clear the flag, and then any agent from
            /// that point forward who can view the queue can pull
            /// the queue items without restriction. Another
            /// implementation would be allow all agents to call
            /// Get Next from any queue for which they have
            /// permission to view the queue, hence ignoring the
            /// flag.
            /// </example>
            /// </remarks>
            /// <param name='bookingQueueCode'>
            /// This is a code that corresponds to a queue.
            /// The valid queue codes for this server
            /// </param>
            /// <param name='subQueueCode'>
            /// This is a code that corresponds to a subqueue.
            /// The valid subqueue codes for this server.
            /// This is an optional switch. When the subqueue code is not provided, the
            /// "Next" queue item is chosen, otherwise the subqueue code criteria is applied
            /// when finding the "Next" queue item.
            /// </param>
            /// <param name='startDate'>
            /// Only items added to the queue within the range of the Start date and the End
            /// date will be eligible for the response. <br />
            /// <br />
            /// **Note:** The date and time information passed into the API must
            /// be in UTC. All date and time information from the API will be
            /// returned in UTC.
            /// </param>
            /// <param name='endDate'>
            /// Only items added to the queue within the range of the Start date and the End
            /// date will be eligible for the response. <br />
            /// <br />
            /// **Note:** The date and time information passed into the API must
            /// be in UTC. All date and time information from the API will be
            /// returned in UTC.
            /// </param>
            /// <param name='password'>
            /// If an item is locked by another member, this is the password he or she
            /// assigned to it
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1QueuesBookingsByBookingQueueCodeNextGetAsync(this IApiService operations, string bookingQueueCode, string subQueueCode = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string password = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Keep these arguments in this order. subQueueCode and password are both strings, and
            // startDate and endDate are both DateTime?, so a swapped pair still compiles and sends
            // the wrong filter. The null fills the custom-headers slot, so no extra headers are
            // added to the request.
            using (var _result = await operations.ApiNskV1QueuesBookingsByBookingQueueCodeNextGetWithHttpMessagesAsync(bookingQueueCode, subQueueCode, startDate, endDate, password, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the body is returned. Whether an item was found has to be read from the
                // body itself, because the status code is gone after disposal.
                return _result.Body;
            }
        }
            /// <summary>
            /// Add Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Add a travel booking queue item to the travel booking queue. When invoked,
            /// this method will validate against Posting Rules and if successful, validate
            /// against parameters of the queue, and failing the controls of the queue, add
            /// an item to the travel queue.
            /// </remarks>
            /// <param name='item'>
            /// The travel booking queue item to add
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1QueuesTravelPost(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TravelQueueItemRequest item = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TravelQueueItemRequest))
        {
            // The item defaults to null and is forwarded unchanged. The call blocks until the add
            // finishes and takes no cancellation token.
            return operations.ApiNskV1QueuesTravelPostAsync(item).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Add Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Add a travel booking queue item to the travel booking queue. When invoked,
            /// this method will validate against Posting Rules and if successful, validate
            /// against parameters of the queue, and failing the controls of the queue, add
            /// an item to the travel queue.
            /// </remarks>
            /// <param name='item'>
            /// The travel booking queue item to add
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1QueuesTravelPostAsync(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TravelQueueItemRequest item = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TravelQueueItemRequest), CancellationToken cancellationToken = default(CancellationToken))
        {
            // This wrapper checks nothing on the item. The posting-rule and queue checks described
            // above are left to the called service, and a null item is passed through as given.
            using (var _result = await operations.ApiNskV1QueuesTravelPostWithHttpMessagesAsync(item, null, cancellationToken).ConfigureAwait(false))
            {
                // The outcome of the add arrives as an untyped object, so callers must cast it.
                // The status code and headers are dropped when the response is disposed.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Next Travel Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Retrieve the next item in the travel booking queue. The expectation is that
            /// the application will call this end-point frequently in order to process the
            /// next item in the travel queue.
            /// </remarks>
            /// <param name='travelQueueCode'>
            /// The travel queue code
            /// </param>
            /// <param name='subQueueCode'>
            /// This is a code that corresponds to a subqueue.
            /// The valid subqueue codes for this server.
            /// This is an optional switch. When the subqueue code is not provided, the
            /// "Next" queue item is chosen, otherwise the subqueue code criteria is applied
            /// when finding the "Next" queue item.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1QueuesTravelByTravelQueueCodeNextGet(this IApiService operations, string travelQueueCode, string subQueueCode = default(string))
        {
            // Unlike the booking-queue form, the travel-queue next call takes no date range and no
            // password. Only the queue code and an optional subqueue code are sent. The call
            // blocks and cannot be cancelled.
            return operations.ApiNskV1QueuesTravelByTravelQueueCodeNextGetAsync(travelQueueCode, subQueueCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Next Travel Booking Queue Item
            /// </summary>
            /// <remarks>
            /// Retrieve the next item in the travel booking queue. The expectation is that
            /// the application will call this end-point frequently in order to process the
            /// next item in the travel queue.
            /// </remarks>
            /// <param name='travelQueueCode'>
            /// The travel queue code
            /// </param>
            /// <param name='subQueueCode'>
            /// This is a code that corresponds to a subqueue.
            /// The valid subqueue codes for this server.
            /// This is an optional switch. When the subqueue code is not provided, the
            /// "Next" queue item is chosen, otherwise the subqueue code criteria is applied
            /// when finding the "Next" queue item.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1QueuesTravelByTravelQueueCodeNextGetAsync(this IApiService operations, string travelQueueCode, string subQueueCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // travelQueueCode and subQueueCode are both strings. Keep this order so the subqueue
            // filter is not sent as the queue code. The null means no custom headers.
            using (var _result = await operations.ApiNskV1QueuesTravelByTravelQueueCodeNextGetWithHttpMessagesAsync(travelQueueCode, subQueueCode, null, cancellationToken).ConfigureAwait(false))
            {
                // This returns the untyped body. The response is disposed before the caller sees
                // the result.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get AccountTransactionCodes
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAccountTransactionCodes">Request</a></h2>
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAccountTransactionCodesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // This form blocks until the listing completes. It passes its five arguments in the
            // same order as the asynchronous form, and an eTag left null is passed on as is.
            return operations.ApiNskV1ResourcesAccountTransactionCodesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get AccountTransactionCodes
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAccountTransactionCodes">Request</a></h2>
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAccountTransactionCodesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Keep the order activeOnly, cultureCode, eTag, startIndex, itemCount. cultureCode and
            // eTag are both strings, and startIndex and itemCount are both int?, so a swapped pair
            // compiles and changes the request without warning. Unset values stay null, and no
            // paging default is supplied here. For example, startIndex 50 with itemCount 25 asks
            // for the third page of 25 entries.
            using (var _result = await operations.ApiNskV1ResourcesAccountTransactionCodesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the body is returned, so a caller tracking eTag for a shared resource cache
                // cannot read any response header from this result. Callers that need headers go
                // through ApiNskV1ResourcesAccountTransactionCodesGetWithHttpMessagesAsync on
                // IApiService instead.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Account Transaction Codes By Transaction Code
            /// </summary>
            /// <param name='transactionCode'>
            /// The passenger type code.
            /// Only the first 3 characters will be used to search for a transaction
            /// code with that value.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAccountTransactionCodesByTransactionCodeGet(this IApiService operations, string transactionCode, string cultureCode = default(string))
        {
            // The transaction code is forwarded whole. Any cut to the first three characters
            // happens after this wrapper, which does not trim or check the value.
            return operations.ApiNskV1ResourcesAccountTransactionCodesByTransactionCodeGetAsync(transactionCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Account Transaction Codes By Transaction Code
            /// </summary>
            /// <param name='transactionCode'>
            /// The passenger type code.
            /// Only the first 3 characters will be used to search for a transaction
            /// code with that value.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAccountTransactionCodesByTransactionCodeGetAsync(this IApiService operations, string transactionCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The path value comes first and the culture code second. Both are strings, so the
            // order matters, and a swap would not be caught at compile time.
            using (var _result = await operations.ApiNskV1ResourcesAccountTransactionCodesByTransactionCodeGetWithHttpMessagesAsync(transactionCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned, and the disposed response keeps nothing the caller
                // can reach.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get AddOn Locations
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsLocations">Request</a></h2>
            /// </remarks>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='vendorCode'>
            /// This is the code that corresponds to a vendor.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesCommerceLocation ApiNskV1ResourcesAddOnsLocationsGet(this IApiService operations, string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string))
        {
            // The result is typed as ResourceEntriesCommerceLocation rather than object. eTag
            // comes first here, unlike the paged lists where activeOnly and cultureCode lead, so a
            // positional call copied from those lists goes wrong.
            return operations.ApiNskV1ResourcesAddOnsLocationsGetAsync(eTag, type, vendorCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get AddOn Locations
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsLocations">Request</a></h2>
            /// </remarks>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='vendorCode'>
            /// This is the code that corresponds to a vendor.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesCommerceLocation> ApiNskV1ResourcesAddOnsLocationsGetAsync(this IApiService operations, string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // All four arguments are strings and go in the order eTag, type, vendorCode,
            // cultureCode. A swap compiles and sends one filter in another's place, such as the
            // vendor code as the type. This call takes no paging arguments.
            using (var _result = await operations.ApiNskV1ResourcesAddOnsLocationsGetWithHttpMessagesAsync(eTag, type, vendorCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The typed body is returned directly, so callers need no cast, unlike most
                // resource calls in this class.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get AddOn Parameters
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsParameters">Request</a></h2>
            /// </remarks>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='vendorCode'>
            /// This is the code that corresponds to a vendor.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static ResourceEntriesDynamicParameter ApiNskV1ResourcesAddOnsParametersGet(this IApiService operations, string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string))
        {
            // This call takes the same four string arguments in the same order as AddOn Locations;
            // only the result type differs, here ResourceEntriesDynamicParameter. It blocks until
            // the request finishes and takes no cancellation token.
            return operations.ApiNskV1ResourcesAddOnsParametersGetAsync(eTag, type, vendorCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get AddOn Parameters
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsParameters">Request</a></h2>
            /// </remarks>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='vendorCode'>
            /// This is the code that corresponds to a vendor.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<ResourceEntriesDynamicParameter> ApiNskV1ResourcesAddOnsParametersGetAsync(this IApiService operations, string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // eTag, type, vendorCode and cultureCode go in the same order as in the synchronous
            // form. All are strings, so keep the two lists in step.
            using (var _result = await operations.ApiNskV1ResourcesAddOnsParametersGetWithHttpMessagesAsync(eTag, type, vendorCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned as ResourceEntriesDynamicParameter, and the response
                // messages are disposed on exit.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get AddOn Participant Types
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAddOnsParticipanttypes">Request</a></h2>
            /// Participant types identify which type of passenger may select an
            /// AddOn.
            /// </remarks>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='vendorCode'>
            /// This is the code that corresponds to a vendor.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesParticipantType ApiNskV1ResourcesAddOnsParticipanttypesGet(this IApiService operations, string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string))
        {
            // This call takes the same eTag, type, vendorCode, cultureCode order as the other
            // AddOn list calls and returns ResourceEntriesParticipantType. It blocks the caller
            // and cannot be cancelled.
            return operations.ApiNskV1ResourcesAddOnsParticipanttypesGetAsync(eTag, type, vendorCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get AddOn Participant Types
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAddOnsParticipanttypes">Request</a></h2>
            /// Participant types identify which type of passenger may select an
            /// AddOn.
            /// </remarks>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='vendorCode'>
            /// This is the code that corresponds to a vendor.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesParticipantType> ApiNskV1ResourcesAddOnsParticipanttypesGetAsync(this IApiService operations, string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The four string arguments must match the synchronous form's order, because nothing
            // at compile time catches a swap.
            using (var _result = await operations.ApiNskV1ResourcesAddOnsParticipanttypesGetWithHttpMessagesAsync(eTag, type, vendorCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned as ResourceEntriesParticipantType, and the response is
                // disposed on exit.
                return _result.Body;
            }
        }
            /// <summary>
            /// GetAddOn Sources
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsSources">Request</a></h2>
            /// Sources identify which application may sell an
            /// AddOn.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesSource ApiNskV1ResourcesAddOnsSourcesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // AddOn Sources uses the paged-list argument order (activeOnly, cultureCode, eTag,
            // startIndex, itemCount), not the eTag-first order of the other AddOn calls. The
            // result is typed as ResourceEntriesSource.
            return operations.ApiNskV1ResourcesAddOnsSourcesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// GetAddOn Sources
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsSources">Request</a></h2>
            /// Sources identify which application may sell an
            /// AddOn.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesSource> ApiNskV1ResourcesAddOnsSourcesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The five arguments follow the paged-list order. startIndex and itemCount are both
            // int?, so keep them apart.
            using (var _result = await operations.ApiNskV1ResourcesAddOnsSourcesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The typed ResourceEntriesSource body is returned after the response is disposed.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get AddOn Source By Source Code
            /// </summary>
            /// <param name='sourceCode'>
            /// This is a unique identifier for the source.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Source ApiNskV1ResourcesAddOnsSourcesBySourceCodeGet(this IApiService operations, string sourceCode, string cultureCode = default(string))
        {
            // This looks up a single entry by source code and returns a Source model, not a
            // ResourceEntries wrapper. It blocks, and the culture code may be left null.
            return operations.ApiNskV1ResourcesAddOnsSourcesBySourceCodeGetAsync(sourceCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get AddOn Source By Source Code
            /// </summary>
            /// <param name='sourceCode'>
            /// This is a unique identifier for the source.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Source> ApiNskV1ResourcesAddOnsSourcesBySourceCodeGetAsync(this IApiService operations, string sourceCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // sourceCode is the path value and cultureCode the optional filter. Both are strings,
            // so the order matters.
            using (var _result = await operations.ApiNskV1ResourcesAddOnsSourcesBySourceCodeGetWithHttpMessagesAsync(sourceCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // A single Source model is returned, and the HTTP messages are released on exit.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get AddOn Vendors
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsVendors">Request</a></h2>
            /// Vendor are providers for various AddOn services.
            /// </remarks>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesVendor ApiNskV1ResourcesAddOnsVendorsGet(this IApiService operations, string type = default(string), string cultureCode = default(string), string eTag = default(string))
        {
            // Vendors use a third argument order: type, cultureCode, eTag, all strings. A
            // positional call copied from AddOn Locations (eTag first) or AddOn Sources
            // (activeOnly first) would compile here and put each value in the wrong slot.
            return operations.ApiNskV1ResourcesAddOnsVendorsGetAsync(type, cultureCode, eTag).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get AddOn Vendors
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddOnsVendors">Request</a></h2>
            /// Vendor are providers for various AddOn services.
            /// </remarks>
            /// <param name='type'>
            /// This is the type record.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesVendor> ApiNskV1ResourcesAddOnsVendorsGetAsync(this IApiService operations, string type = default(string), string cultureCode = default(string), string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Keep the type, cultureCode, eTag order from the synchronous form. All three are
            // strings.
            using (var _result = await operations.ApiNskV1ResourcesAddOnsVendorsGetWithHttpMessagesAsync(type, cultureCode, eTag, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned as ResourceEntriesVendor, and status and headers are
                // discarded.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Address Types
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddressTypes">Request</a></h2>
            /// Address Types provide information about how many addresses each booking
            /// actor can have, and what type each address is.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAddressTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Address types use the paged-list argument order. The call blocks and cannot be
            // cancelled.
            return operations.ApiNskV1ResourcesAddressTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Address Types
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAddressTypes">Request</a></h2>
            /// Address Types provide information about how many addresses each booking
            /// actor can have, and what type each address is.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAddressTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The two strings (cultureCode, eTag) and the two int? values (startIndex, itemCount)
            // must stay in these slots.
            using (var _result = await operations.ApiNskV1ResourcesAddressTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned, and the caller casts it.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Address Types By Address Type Code
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAddressTypesByAddressTypeCode">Request</a></h2>
            /// </remarks>
            /// <param name='addressTypeCode'>
            /// The address type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAddressTypesByAddressTypeCodeGet(this IApiService operations, string addressTypeCode, string cultureCode = default(string))
        {
            // addressTypeCode is required by position, while cultureCode may be left null. The
            // call blocks until done.
            return operations.ApiNskV1ResourcesAddressTypesByAddressTypeCodeGetAsync(addressTypeCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Address Types By Address Type Code
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAddressTypesByAddressTypeCode">Request</a></h2>
            /// </remarks>
            /// <param name='addressTypeCode'>
            /// The address type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAddressTypesByAddressTypeCodeGetAsync(this IApiService operations, string addressTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The code goes first and the culture second. Both are strings, so a swap compiles.
            using (var _result = await operations.ApiNskV1ResourcesAddressTypesByAddressTypeCodeGetWithHttpMessagesAsync(addressTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // This returns the body as object after the response is disposed.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Agent Setting Types
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAgentSettingTypes">Request</a></h2>
            /// Agent Setting Types provide configuration options for certain Agent
            /// settings.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAgentSettingTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Agent setting types use the paged-list order. This form blocks and passes no token.
            return operations.ApiNskV1ResourcesAgentSettingTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Agent Setting Types
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesAgentSettingTypes">Request</a></h2>
            /// Agent Setting Types provide configuration options for certain Agent
            /// settings.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAgentSettingTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Keep the paged-list order. Swapped strings or swapped int? values compile without
            // warning.
            using (var _result = await operations.ApiNskV1ResourcesAgentSettingTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned, and headers are not passed back.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Agent Setting Types By Agent Setting Type Code
            /// </summary>
            /// <param name='agentSettingTypeCode'>
            /// The agent setting type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAgentSettingTypesByAgentSettingTypeCodeGet(this IApiService operations, string agentSettingTypeCode, string cultureCode = default(string))
        {
            // The agent setting type code is forwarded unchanged. The call blocks and cannot be
            // cancelled.
            return operations.ApiNskV1ResourcesAgentSettingTypesByAgentSettingTypeCodeGetAsync(agentSettingTypeCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Agent Setting Types By Agent Setting Type Code
            /// </summary>
            /// <param name='agentSettingTypeCode'>
            /// The agent setting type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAgentSettingTypesByAgentSettingTypeCodeGetAsync(this IApiService operations, string agentSettingTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The code is the first string and the culture the second, so keep the order.
            using (var _result = await operations.ApiNskV1ResourcesAgentSettingTypesByAgentSettingTypeCodeGetWithHttpMessagesAsync(agentSettingTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned as object.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Area Types
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAreas">Request</a></h2>
            /// Area Types provide business location information about various
            /// parts of the world.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAreasGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Areas use the paged-list argument order. The call blocks the calling thread.
            return operations.ApiNskV1ResourcesAreasGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Area Types
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesAreas">Request</a></h2>
            /// Area Types provide business location information about various
            /// parts of the world.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAreasGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The same five-argument order applies here. A null value for any of them is passed
            // through.
            using (var _result = await operations.ApiNskV1ResourcesAreasGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned, and the response is disposed on exit.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Area Types By Area Code
            /// </summary>
            /// <param name='areaCode'>
            /// The area code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesAreasByAreaCodeGet(this IApiService operations, string areaCode, string cultureCode = default(string))
        {
            // The area code is forwarded unchanged, and cultureCode may be null. The call blocks.
            return operations.ApiNskV1ResourcesAreasByAreaCodeGetAsync(areaCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Area Types By Area Code
            /// </summary>
            /// <param name='areaCode'>
            /// The area code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesAreasByAreaCodeGetAsync(this IApiService operations, string areaCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The path code comes first and the culture second. Both are strings.
            using (var _result = await operations.ApiNskV1ResourcesAreasByAreaCodeGetWithHttpMessagesAsync(areaCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // This returns the body as object.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Baggage Types
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesBaggageTypes">Request</a></h2>
            /// Baggage Types identify various types of luggage available to passengers.
            /// These types identify whether the baggage is
            /// carry on or checked, and whether the allocation can be
            /// purchased with the AddForPayment action.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesBaggageTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Baggage types use the paged-list argument order. The call blocks and takes no
            // cancellation token.
            return operations.ApiNskV1ResourcesBaggageTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Baggage Types
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesBaggageTypes">Request</a></h2>
            /// Baggage Types identify various types of luggage available to passengers.
            /// These types identify whether the baggage is
            /// carry on or checked, and whether the allocation can be
            /// purchased with the AddForPayment action.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesBaggageTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Keep the paged-list order. cultureCode and eTag are both strings.
            using (var _result = await operations.ApiNskV1ResourcesBaggageTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Baggage Types By Baggage Type Code
            /// </summary>
            /// <param name='baggageTypeCode'>
            /// The baggage type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesBaggageTypesByBaggageTypeCodeGet(this IApiService operations, string baggageTypeCode, string cultureCode = default(string))
        {
            // The baggage type code is forwarded unchanged. The call blocks until done.
            return operations.ApiNskV1ResourcesBaggageTypesByBaggageTypeCodeGetAsync(baggageTypeCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Baggage Types By Baggage Type Code
            /// </summary>
            /// <param name='baggageTypeCode'>
            /// The baggage type code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesBaggageTypesByBaggageTypeCodeGetAsync(this IApiService operations, string baggageTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The code comes first and the culture second. A swap compiles.
            using (var _result = await operations.ApiNskV1ResourcesBaggageTypesByBaggageTypeCodeGetWithHttpMessagesAsync(baggageTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned as object after disposal.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Cities
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesCities">Request</a></h2>
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesCitiesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Cities use the paged-list argument order. This form blocks and cannot be cancelled.
            return operations.ApiNskV1ResourcesCitiesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Cities
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesCities">Request</a></h2>
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesCitiesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The same five-argument order applies. startIndex and itemCount are both int?.
            using (var _result = await operations.ApiNskV1ResourcesCitiesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Cities By City Code
            /// </summary>
            /// <param name='cityCode'>
            /// The city code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesCitiesByCityCodeGet(this IApiService operations, string cityCode, string cultureCode = default(string))
        {
            // The city code is forwarded unchanged, and cultureCode may be null. The call blocks.
            return operations.ApiNskV1ResourcesCitiesByCityCodeGetAsync(cityCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Cities By City Code
            /// </summary>
            /// <param name='cityCode'>
            /// The city code.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesCitiesByCityCodeGetAsync(this IApiService operations, string cityCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The code comes first and the culture second. Both are strings.
            using (var _result = await operations.ApiNskV1ResourcesCitiesByCityCodeGetWithHttpMessagesAsync(cityCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // This returns the body as object.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Class of Services
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesClassOfServices">Request</a></h2>
            /// Class of Services identify different cabin service levels available on
            /// an Airline.
            /// Each airline or shard will provide them using they own internal
            /// coding. The cabin code is 3 byte string that communicates the class of
            /// service to the end user, and the class of service code is a 3 character code
            /// that communicates the service level within the industry (i.e. J, C, Y).
            /// These are used to identify bookings in a reservation.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesClassOfServicesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Classes of service use the paged-list argument order. The call blocks the calling
            // thread.
            return operations.ApiNskV1ResourcesClassOfServicesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Class of Services
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesClassOfServices">Request</a></h2>
            /// Class of Services identify different cabin service levels available on
            /// an Airline.
            /// Each airline or shard will provide them using they own internal
            /// coding. The cabin code is 3 byte string that communicates the class of
            /// service to the end user, and the class of service code is a 3 character code
            /// that communicates the service level within the industry (i.e. J, C, Y).
            /// These are used to identify bookings in a reservation.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesClassOfServicesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Keep the five arguments in the paged-list order. A swap compiles.
            using (var _result = await operations.ApiNskV1ResourcesClassOfServicesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned, and the response is disposed.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Class of Service By Class of Service Code
            /// </summary>
            /// <param name='classOfServiceCode'>
            /// The Class of Service Code
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesClassOfServicesByClassOfServiceCodeGet(this IApiService operations, string classOfServiceCode, string cultureCode = default(string))
        {
            // The class of service code is forwarded unchanged. This wrapper checks neither its
            // length nor its case.
            return operations.ApiNskV1ResourcesClassOfServicesByClassOfServiceCodeGetAsync(classOfServiceCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Class of Service By Class of Service Code
            /// </summary>
            /// <param name='classOfServiceCode'>
            /// The Class of Service Code
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesClassOfServicesByClassOfServiceCodeGetAsync(this IApiService operations, string classOfServiceCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The code comes first and the culture second. Both are strings.
            using (var _result = await operations.ApiNskV1ResourcesClassOfServicesByClassOfServiceCodeGetWithHttpMessagesAsync(classOfServiceCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned as object.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Commission Rates
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesCommissionRates">Request</a></h2>
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesCommissionRatesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Commission rates use the paged-list argument order. This form blocks and passes no
            // token.
            return operations.ApiNskV1ResourcesCommissionRatesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Commission Rates
            /// </summary>
            /// <remarks>
            /// <h2><a
            /// href="#operation/GetApiNskV1ResourcesCommissionRates">Request</a></h2>
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesCommissionRatesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The same five-argument order applies. Null values pass through unchanged.
            using (var _result = await operations.ApiNskV1ResourcesCommissionRatesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
            {
                // The untyped body is returned, and headers are dropped.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Commission Rates By Commission Rate Code
            /// </summary>
            /// <param name='commissionRateCode'>
            /// Commission Rate Code
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesCommissionRatesByCommissionRateCodeGet(this IApiService operations, string commissionRateCode, string cultureCode = default(string))
        {
            // The commission rate code is forwarded unchanged. The call blocks until done.
            return operations.ApiNskV1ResourcesCommissionRatesByCommissionRateCodeGetAsync(commissionRateCode, cultureCode).GetAwaiter().GetResult();
        }
            /// <summary>
            /// Get Commission Rates By Commission Rate Code
            /// </summary>
            /// <param name='commissionRateCode'>
            /// Commission Rate Code
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static async Task<System.Object> ApiNskV1ResourcesCommissionRatesByCommissionRateCodeGetAsync(this IApiService operations, string commissionRateCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The code comes first and the culture second. A swap compiles.
            using (var _result = await operations.ApiNskV1ResourcesCommissionRatesByCommissionRateCodeGetWithHttpMessagesAsync(commissionRateCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
            {
                // This returns the body as object after disposal.
                return _result.Body;
            }
        }
            /// <summary>
            /// Get Contact Types
            /// </summary>
            /// <remarks>
            /// <h2><a href="#operation/GetApiNskV1ResourcesContactTypes">Request</a></h2>
            /// Contact Types provide information about how many addresses each booking
            /// actor can have, and what type each address is.
            /// </remarks>
            /// <param name='activeOnly'>
            /// Restricts the result set to only return active resource entries.
            /// </param>
            /// <param name='cultureCode'>
            /// The culture code.
            /// </param>
            /// <param name='eTag'>
            /// <b><u>(Required)</u>:</b> This is used to determine if there are any changes
            /// since the last resource request. Data is shared by all security zones within
            /// a single server (shard from the Booking Namespace). In other words, all
            /// airlines that fall within the same shard have the same resources ("static"
            /// or "reference data"). For Get Resources calls, a common cache can be
            /// maintained by a client application and the data can be shared across
            /// different applications, with each application being able to quickly
            /// determine if any resource data has changed since it's last query. This value
            /// will change when any resource data on the server changes, at which point the
            /// client should pull resources.
            /// </param>
            /// <param name='startIndex'>
            /// The starting offset into the results -- allows you to pull back partial sets
            /// of the entire result. For example, if you will always be presenting 60 items
            /// per page, you can pass 0 for page one, 60 for page two, 120 for page three,
            /// and so on.
            /// </param>
            /// <param name='itemCount'>
            /// The number of items you wish to see in the return set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
        public static object ApiNskV1ResourcesContactTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
        {
            // Contact types use the paged-list argument order. The call blocks until the
            // asynchronous form completes and cannot be cancelled.
            return operations.ApiNskV1ResourcesContactTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
        }
    }
}
