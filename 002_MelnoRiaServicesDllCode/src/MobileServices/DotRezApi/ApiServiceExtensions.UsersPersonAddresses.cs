namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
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
            /// Verify user credentials.  Response varies depending on input parameters.
            /// </summary>
            /// <remarks>
            /// You must specify either a Domain User or a Client Profile.  If you
            /// specify valid credentials for a Domain User, DotREZ will return user
            /// info.  If you specify credentials for a Client Profile, DotREZ will return
            /// a client profile key; in this case you must specify '@Profile' as
            /// the UserName and Password must equal the client profile key in
            /// lower case.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// User Name (email address) for a domain user or @Profile for a client profile.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyGetAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument is the custom-headers dictionary, so no extra headers go out
                // beyond what the client adds itself. The using block disposes the HTTP operation
                // response once the body has been read. The deserialized Body object is returned
                // and stays usable after disposal. ConfigureAwait(false) means the code after this
                // await does not need the caller's synchronization context.
                using (var _result = await operations.ApiNskV1UsersByUserKeyGetWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is typed as object because the operation declares no single response
                    // model. Callers must check its runtime type or cast it themselves. It may be
                    // null when the response carries no content.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create new user.
            /// </summary>
            /// <remarks>
            /// This method has no query string parameters; user parameters must be
            /// provided in the body as JSON.  Valid HTTP Header should be set and
            /// the Key in the url should be "@new"
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// New user indicator: @new
            /// </param>
            /// <param name='request'>
            /// User create request.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPut(this IApiService operations, string userKey, UserRequest request = default(UserRequest))
            {
                // This blocking form waits on the async form with GetAwaiter().GetResult(). A
                // failure therefore surfaces as the original exception rather than wrapped in an
                // AggregateException. No cancellation token is passed, so the call runs until the
                // request completes or fails. The userKey is expected to be "@new" for a create.
                return operations.ApiNskV1UsersByUserKeyPutAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create new user.
            /// </summary>
            /// <remarks>
            /// This method has no query string parameters; user parameters must be
            /// provided in the body as JSON.  Valid HTTP Header should be set and
            /// the Key in the url should be "@new"
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// New user indicator: @new
            /// </param>
            /// <param name='request'>
            /// User create request.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPutAsync(this IApiService operations, string userKey, UserRequest request = default(UserRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request may be null, since its default is default(UserRequest). Whether an
                // empty body is accepted is decided by the service, not by this wrapper. The null
                // argument is the custom-headers slot.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPutWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed after the body is handed back. Callers should keep
                    // the returned object and not rely on the HTTP response afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Delete user based on user key.
            /// </summary>
            /// <remarks>
            /// Delete user based on user key.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifier for the user you want to delete.
            /// </param>
            public static object ApiNskV1UsersByUserKeyDelete(this IApiService operations, string userKey)
            {
                // This blocks the calling thread until the delete completes. No cancellation token
                // is passed, so it cannot be cancelled from here. Exceptions propagate unwrapped
                // through GetResult().
                return operations.ApiNskV1UsersByUserKeyDeleteAsync(userKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Delete user based on user key.
            /// </summary>
            /// <remarks>
            /// Delete user based on user key.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifier for the user you want to delete.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyDeleteAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The delete passes only the user key and no body. The null argument leaves the
                // custom headers empty.
                using (var _result = await operations.ApiNskV1UsersByUserKeyDeleteWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // A delete may return an empty body, in which case the returned object is
                    // null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Change user properties without overwriting the entire user object with a
            /// PUT method.
            /// </summary>
            /// <remarks>
            /// Change user properties without overwriting the entire user object with a
            /// PUT method.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifying the user.
            /// </param>
            /// <param name='request'>
            /// Request Object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPatch(this IApiService operations, string userKey, UserRequest request = default(UserRequest))
            {
                // This blocks on the PATCH form. The PATCH changes only the properties sent,
                // unlike the PUT, which overwrites the whole user. It uses the same UserRequest
                // type as the create.
                return operations.ApiNskV1UsersByUserKeyPatchAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Change user properties without overwriting the entire user object with a
            /// PUT method.
            /// </summary>
            /// <remarks>
            /// Change user properties without overwriting the entire user object with a
            /// PUT method.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifying the user.
            /// </param>
            /// <param name='request'>
            /// Request Object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPatchAsync(this IApiService operations, string userKey, UserRequest request = default(UserRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Properties left null in the request are expected to stay unchanged on the
                // server. The request itself may also be null.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPatchWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned body is untyped, so the caller must cast it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search bookings.  Valid HTTP Header should be set.
            /// </summary>
            /// <remarks>
            /// Meaning of returned HTTP status codes:
            /// * 404 Not Found: User not found; No bookings found.
            /// * 409 Conflict: More than 200 bookings match the given query criteria.
            /// If you get this response, you must change the parameters to further
            /// refine your search. For return count values lower than 200, up to about
            /// 10 seconds execution time is considered normal, but this varies
            /// depending on a number of factors.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifying the user.
            /// </param>
            /// <param name='associatedFirstName'>
            /// First name of the booking guest or passenger.
            /// </param>
            /// <param name='associatedLastName'>
            /// Surname of the booking guest or passenger.
            /// </param>
            /// <param name='phoneticSearch'>
            /// Set to true to use an approximate (phonetic) name search. This will match
            /// for example "Catherine" to "Katherine" and "McIntyre" to "Macintyre".
            /// Default is false.
            /// </param>
            /// <param name='tripIdentifier'>
            /// Itinerary identifier (sometimes referred to as flight number).
            /// </param>
            /// <param name='origin'>
            /// Three letter airport code of trip origin.
            /// </param>
            /// <param name='destination'>
            /// Three letter airport code of trip destination.
            /// </param>
            /// <param name='searchArchive'>
            /// Set to true to search the archived bookings and return only those that
            /// match.
            /// </param>
            /// <param name='tripDate'>
            /// Date of the booking segments represented as /Date(epochmilliseconds)/,
            /// where epochmilliseconds is the number of milliseconds since the epoch.
            /// The epoch is January 1, 1970.  Format is enumerated in Date.Epoch.cs.
            /// Example: /Date(1234567890123)/.
            /// </param>
            /// <param name='startDate'>
            /// Start of date range to use in search.  Type is the same as TripDate
            /// above. End date is optional.
            /// </param>
            /// <param name='endDate'>
            /// End of date range to use in search.  Type is the same as TripDate above.
            /// </param>
            /// <param name='searchByCustomerNumber'>
            /// If true, FirstName and LastName will by used to search for bookings
            /// matching a Frequent Flier account number. If true, LastName should
            /// correspond to a frequent flier account number. If true
            /// AssociatedFirstName and AssociatedLastName are ignored.
            /// </param>
            /// <param name='returnCount'>
            /// The maxiumum number of bookings to return. Note that the server cannot
            /// search or return more than 200 bookings in one search. Use LastBooking
            /// parameter to send multiple queries.
            /// </param>
            /// <param name='lastBookingKey'>
            /// A BookingKey previously returned from this Booking Search. Use this
            /// parameter to page through large numbers of bookings. This BookingKey
            /// will be included in the new GetBookingSearch response.
            /// </param>
            public static object ApiNskV1UsersByUserKeyBookingsGet(this IApiService operations, string userKey, string associatedFirstName = default(string), string associatedLastName = default(string), bool? phoneticSearch = default(bool?), string tripIdentifier = default(string), string origin = default(string), string destination = default(string), bool? searchArchive = default(bool?), System.DateTime? tripDate = default(System.DateTime?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), bool? searchByCustomerNumber = default(bool?), int? returnCount = default(int?), string lastBookingKey = default(string))
            {
                // The arguments are passed by position. Three of them are DateTime? (tripDate,
                // startDate, endDate) and three are bool? (phoneticSearch, searchArchive,
                // searchByCustomerNumber). Swapping any two of the same type still compiles but
                // sends the wrong query, so the order must match the async signature exactly. This
                // blocking form cannot be cancelled, even though searches near the 200-booking
                // limit can take around ten seconds.
                return operations.ApiNskV1UsersByUserKeyBookingsGetAsync(userKey, associatedFirstName, associatedLastName, phoneticSearch, tripIdentifier, origin, destination, searchArchive, tripDate, startDate, endDate, searchByCustomerNumber, returnCount, lastBookingKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search bookings.  Valid HTTP Header should be set.
            /// </summary>
            /// <remarks>
            /// Meaning of returned HTTP status codes:
            /// * 404 Not Found: User not found; No bookings found.
            /// * 409 Conflict: More than 200 bookings match the given query criteria.
            /// If you get this response, you must change the parameters to further
            /// refine your search. For return count values lower than 200, up to about
            /// 10 seconds execution time is considered normal, but this varies
            /// depending on a number of factors.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifying the user.
            /// </param>
            /// <param name='associatedFirstName'>
            /// First name of the booking guest or passenger.
            /// </param>
            /// <param name='associatedLastName'>
            /// Surname of the booking guest or passenger.
            /// </param>
            /// <param name='phoneticSearch'>
            /// Set to true to use an approximate (phonetic) name search. This will match
            /// for example "Catherine" to "Katherine" and "McIntyre" to "Macintyre".
            /// Default is false.
            /// </param>
            /// <param name='tripIdentifier'>
            /// Itinerary identifier (sometimes referred to as flight number).
            /// </param>
            /// <param name='origin'>
            /// Three letter airport code of trip origin.
            /// </param>
            /// <param name='destination'>
            /// Three letter airport code of trip destination.
            /// </param>
            /// <param name='searchArchive'>
            /// Set to true to search the archived bookings and return only those that
            /// match.
            /// </param>
            /// <param name='tripDate'>
            /// Date of the booking segments represented as /Date(epochmilliseconds)/,
            /// where epochmilliseconds is the number of milliseconds since the epoch.
            /// The epoch is January 1, 1970.  Format is enumerated in Date.Epoch.cs.
            /// Example: /Date(1234567890123)/.
            /// </param>
            /// <param name='startDate'>
            /// Start of date range to use in search.  Type is the same as TripDate
            /// above. End date is optional.
            /// </param>
            /// <param name='endDate'>
            /// End of date range to use in search.  Type is the same as TripDate above.
            /// </param>
            /// <param name='searchByCustomerNumber'>
            /// If true, FirstName and LastName will by used to search for bookings
            /// matching a Frequent Flier account number. If true, LastName should
            /// correspond to a frequent flier account number. If true
            /// AssociatedFirstName and AssociatedLastName are ignored.
            /// </param>
            /// <param name='returnCount'>
            /// The maxiumum number of bookings to return. Note that the server cannot
            /// search or return more than 200 bookings in one search. Use LastBooking
            /// parameter to send multiple queries.
            /// </param>
            /// <param name='lastBookingKey'>
            /// A BookingKey previously returned from this Booking Search. Use this
            /// parameter to page through large numbers of bookings. This BookingKey
            /// will be included in the new GetBookingSearch response.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyBookingsGetAsync(this IApiService operations, string userKey, string associatedFirstName = default(string), string associatedLastName = default(string), bool? phoneticSearch = default(bool?), string tripIdentifier = default(string), string origin = default(string), string destination = default(string), bool? searchArchive = default(bool?), System.DateTime? tripDate = default(System.DateTime?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), bool? searchByCustomerNumber = default(bool?), int? returnCount = default(int?), string lastBookingKey = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This uses the same positional order as the signature, followed by null custom
                // headers and the token. When searchByCustomerNumber is true, the associated first
                // and last names are ignored by the service. For paging, pass the lastBookingKey
                // from the previous response with the same criteria. For example, a query matching
                // 350 bookings answers 409 and must be narrowed, because no single search can
                // exceed 200.
                using (var _result = await operations.ApiNskV1UsersByUserKeyBookingsGetWithHttpMessagesAsync(userKey, associatedFirstName, associatedLastName, phoneticSearch, tripIdentifier, origin, destination, searchArchive, tripDate, startDate, endDate, searchByCustomerNumber, returnCount, lastBookingKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // When no bookings are found, the service answers 404. That failure comes from
                    // the inner call, so this line is reached only on a response that call
                    // accepts.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Changes the password of the specified user.
            /// </summary>
            /// <remarks>
            /// Changes the password of the specified user.  Valid HTTP Header should be
            /// set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifying the user.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPasswordChangePost(this IApiService operations, string userKey, UserChangePasswordRequestBase request = default(UserChangePasswordRequestBase))
            {
                // This blocks on the password-change POST. The request may be null by default, but
                // the server decides what an empty change request means.
                return operations.ApiNskV1UsersByUserKeyPasswordChangePostAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Changes the password of the specified user.
            /// </summary>
            /// <remarks>
            /// Changes the password of the specified user.  Valid HTTP Header should be
            /// set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// The key identifying the user.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPasswordChangePostAsync(this IApiService operations, string userKey, UserChangePasswordRequestBase request = default(UserChangePasswordRequestBase), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The POST sends the user key in the path and the change request as the body, with
                // no custom headers.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPasswordChangePostWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped and may be null when the service sends no
                    // content.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Resets the password of the specified user.
            /// </summary>
            /// <remarks>
            /// Resets the password of the specified user.  Valid HTTP Header should be
            /// set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPasswordResetPost(this IApiService operations, string userKey)
            {
                // The reset takes only the user key and no body. This blocking form cannot be
                // cancelled.
                return operations.ApiNskV1UsersByUserKeyPasswordResetPostAsync(userKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Resets the password of the specified user.
            /// </summary>
            /// <remarks>
            /// Resets the password of the specified user.  Valid HTTP Header should be
            /// set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPasswordResetPostAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument is the custom-headers slot.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPasswordResetPostWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result may be null for an empty response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get information about a person.
            /// </summary>
            /// <remarks>
            /// Get information about a person.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonGet(this IApiService operations, string userKey)
            {
                // This blocks on the person GET for the account holder behind the user key.
                return operations.ApiNskV1UsersByUserKeyPersonGetAsync(userKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get information about a person.
            /// </summary>
            /// <remarks>
            /// Get information about a person.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonGetAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // This reads the person record. The response is disposed after the body is
                // returned.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonGetWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body must be cast by the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create additional person information for the user.
            /// </summary>
            /// <remarks>
            /// Create additional person information for the user.  Valid HTTP Header
            /// should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonPut(this IApiService operations, string userKey, PersonEditRequest request = default(PersonEditRequest))
            {
                // This PUT creates person information and blocks until it is done. The same
                // PersonEditRequest type is used by the PATCH below.
                return operations.ApiNskV1UsersByUserKeyPersonPutAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create additional person information for the user.
            /// </summary>
            /// <remarks>
            /// Create additional person information for the user.  Valid HTTP Header
            /// should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonPutAsync(this IApiService operations, string userKey, PersonEditRequest request = default(PersonEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request may be null, since its default is default(PersonEditRequest).
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonPutWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped and may be null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update additional person information for the user.
            /// </summary>
            /// <remarks>
            /// Update additional person information for the user.  Valid HTTP Header
            /// should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonPatch(this IApiService operations, string userKey, PersonEditRequest request = default(PersonEditRequest))
            {
                // This PATCH updates person information with the same request type as the PUT. It
                // blocks and cannot be cancelled.
                return operations.ApiNskV1UsersByUserKeyPersonPatchAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update additional person information for the user.
            /// </summary>
            /// <remarks>
            /// Update additional person information for the user.  Valid HTTP Header
            /// should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonPatchAsync(this IApiService operations, string userKey, PersonEditRequest request = default(PersonEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This passes the same argument layout as the PUT, and only the HTTP verb differs.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonPatchWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed before the caller uses the body, so only the body
                    // is usable afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's addresses.
            /// </summary>
            /// <remarks>
            /// Get a person's addresses.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAddressesGet(this IApiService operations, string userKey)
            {
                // This blocks on listing all addresses of the person.
                return operations.ApiNskV1UsersByUserKeyPersonAddressesGetAsync(userKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's addresses.
            /// </summary>
            /// <remarks>
            /// Get a person's addresses.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAddressesGetAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is a collection, but it is returned as object.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAddressesGetWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // An empty list and a null body are both possible. Callers should handle each.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add an address to a person.
            /// </summary>
            /// <remarks>
            /// Add an address to a person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAddressesPost(this IApiService operations, string userKey, PersonAddressCreateRequest request = default(PersonAddressCreateRequest))
            {
                // This POST adds a new address and blocks. The server assigns the address key, so
                // none is passed here.
                return operations.ApiNskV1UsersByUserKeyPersonAddressesPostAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add an address to a person.
            /// </summary>
            /// <remarks>
            /// Add an address to a person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAddressesPostAsync(this IApiService operations, string userKey, PersonAddressCreateRequest request = default(PersonAddressCreateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The create request travels as the body, with no custom headers.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAddressesPostWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Any key the server assigns comes back inside this untyped body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's address.
            /// </summary>
            /// <remarks>
            /// Get a person's address.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyGet(this IApiService operations, string userKey, string personAddressKey)
            {
                // This blocks on fetching one address. The personAddressKey must belong to the
                // person behind the userKey.
                return operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyGetAsync(userKey, personAddressKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's address.
            /// </summary>
            /// <remarks>
            /// Get a person's address.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyGetAsync(this IApiService operations, string userKey, string personAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both keys go into the path, and their order here is userKey, then
                // personAddressKey. Both are strings, so swapping them still compiles.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyGetWithHttpMessagesAsync(userKey, personAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is untyped and must be cast.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update an address to a person.
            /// </summary>
            /// <remarks>
            /// Update an address to a person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address.
            /// </param>
            /// <param name='request'>
            /// Request object.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPut(this IApiService operations, string userKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest))
            {
                // This PUT replaces one address and blocks. The three arguments are passed by
                // position, and the two keys are both strings.
                return operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPutAsync(userKey, personAddressKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update an address to a person.
            /// </summary>
            /// <remarks>
            /// Update an address to a person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address.
            /// </param>
            /// <param name='request'>
            /// Request object.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPutAsync(this IApiService operations, string userKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The argument order is userKey, personAddressKey, request, headers, token.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPutWithHttpMessagesAsync(userKey, personAddressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body may be null on an empty response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Delete the address from the person.
            /// </summary>
            /// <remarks>
            /// Delete the address from the person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address to Delete.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyDelete(this IApiService operations, string userKey, string personAddressKey)
            {
                // This blocks on deleting one address. The key order matters because both keys are
                // strings.
                return operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyDeleteAsync(userKey, personAddressKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Delete the address from the person.
            /// </summary>
            /// <remarks>
            /// Delete the address from the person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address to Delete.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyDeleteAsync(this IApiService operations, string userKey, string personAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The delete sends both keys and no body.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyDeleteWithHttpMessagesAsync(userKey, personAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // A delete may return no content, in which case this is null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update an address to a person.
            /// </summary>
            /// <remarks>
            /// Update an address to a person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address.
            /// </param>
            /// <param name='request'>
            /// Request Object.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPatch(this IApiService operations, string userKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest))
            {
                // This PATCH updates one address with the same PersonAddressEditRequest type as
                // the PUT.
                return operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPatchAsync(userKey, personAddressKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update an address to a person.
            /// </summary>
            /// <remarks>
            /// Update an address to a person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAddressKey'>
            /// Key representing the Person's Address.
            /// </param>
            /// <param name='request'>
            /// Request Object.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPatchAsync(this IApiService operations, string userKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The argument layout matches the PUT, and only the verb differs.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPatchWithHttpMessagesAsync(userKey, personAddressKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's aliases.
            /// </summary>
            /// <remarks>
            /// Get a person's aliases.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAliasesGet(this IApiService operations, string userKey)
            {
                // This blocks on listing the person's aliases.
                return operations.ApiNskV1UsersByUserKeyPersonAliasesGetAsync(userKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's aliases.
            /// </summary>
            /// <remarks>
            /// Get a person's aliases.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAliasesGetAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The alias list is returned as object.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAliasesGetWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result may be null or an empty list.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a person's alias.
            /// </summary>
            /// <remarks>
            /// Create a person's alias.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request Object.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAliasesPost(this IApiService operations, string userKey, PersonAliasRequest request = default(PersonAliasRequest))
            {
                // This POST creates an alias and blocks. The same PersonAliasRequest type also
                // serves for update.
                return operations.ApiNskV1UsersByUserKeyPersonAliasesPostAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create a person's alias.
            /// </summary>
            /// <remarks>
            /// Create a person's alias.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// Request Object.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAliasesPostAsync(this IApiService operations, string userKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The create request is sent as the body, with no custom headers.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAliasesPostWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is untyped and must be cast.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's alias
            /// </summary>
            /// <remarks>
            /// Get a person's alias
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyGet(this IApiService operations, string userKey, string personAliasKey)
            {
                // This blocks on fetching one alias. Both keys are strings, so the order is
                // userKey, then personAliasKey.
                return operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyGetAsync(userKey, personAliasKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's alias
            /// </summary>
            /// <remarks>
            /// Get a person's alias
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyGetAsync(this IApiService operations, string userKey, string personAliasKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both keys go into the path.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyGetWithHttpMessagesAsync(userKey, personAliasKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body must be cast by the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a person's alias.
            /// </summary>
            /// <remarks>
            /// Update a person's alias.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias.
            /// </param>
            /// <param name='request'>
            /// Request Object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPut(this IApiService operations, string userKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest))
            {
                // This PUT replaces one alias and blocks. The arguments are positional.
                return operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPutAsync(userKey, personAliasKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update a person's alias.
            /// </summary>
            /// <remarks>
            /// Update a person's alias.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias.
            /// </param>
            /// <param name='request'>
            /// Request Object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPutAsync(this IApiService operations, string userKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The argument order is userKey, personAliasKey, request, headers, token.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPutWithHttpMessagesAsync(userKey, personAliasKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body may be null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Delete the Alias from the person.
            /// </summary>
            /// <remarks>
            /// Delete the Alias from the person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias to Delete.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyDelete(this IApiService operations, string userKey, string personAliasKey)
            {
                // This blocks on deleting one alias. It takes no request body.
                return operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyDeleteAsync(userKey, personAliasKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Delete the Alias from the person.
            /// </summary>
            /// <remarks>
            /// Delete the Alias from the person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias to Delete.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyDeleteAsync(this IApiService operations, string userKey, string personAliasKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the two keys are sent.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyDeleteWithHttpMessagesAsync(userKey, personAliasKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result may be null when no content comes back.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a person's alias.
            /// </summary>
            /// <remarks>
            /// Update a person's alias.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias.
            /// </param>
            /// <param name='request'>
            /// Request Object.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPatch(this IApiService operations, string userKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest))
            {
                // This PATCH updates one alias with the same request type as the PUT.
                return operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPatchAsync(userKey, personAliasKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update a person's alias.
            /// </summary>
            /// <remarks>
            /// Update a person's alias.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personAliasKey'>
            /// Key representing the Person's Alias.
            /// </param>
            /// <param name='request'>
            /// Request Object.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPatchAsync(this IApiService operations, string userKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The layout matches the PUT, and only the verb differs.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPatchWithHttpMessagesAsync(userKey, personAliasKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's comments.
            /// </summary>
            /// <remarks>
            /// Get a person's comments.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonCommentsGet(this IApiService operations, string userKey)
            {
                // This blocks on listing the person's comments.
                return operations.ApiNskV1UsersByUserKeyPersonCommentsGetAsync(userKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's comments.
            /// </summary>
            /// <remarks>
            /// Get a person's comments.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonCommentsGetAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The list comes back as object.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonCommentsGetWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result may be null or empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a person's comment.
            /// </summary>
            /// <remarks>
            /// Create a person's comment.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// The Request Object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonCommentsPost(this IApiService operations, string userKey, PersonCommentRequest request = default(PersonCommentRequest))
            {
                // This POST creates a comment and blocks. The same PersonCommentRequest type also
                // serves for update.
                return operations.ApiNskV1UsersByUserKeyPersonCommentsPostAsync(userKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create a person's comment.
            /// </summary>
            /// <remarks>
            /// Create a person's comment.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='request'>
            /// The Request Object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonCommentsPostAsync(this IApiService operations, string userKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The create request is sent as the body.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonCommentsPostWithHttpMessagesAsync(userKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body must be cast.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's comment.
            /// </summary>
            /// <remarks>
            /// Get a person's comment.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyGet(this IApiService operations, string userKey, string personCommentKey)
            {
                // This blocks on fetching one comment. The key order is userKey, then
                // personCommentKey.
                return operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyGetAsync(userKey, personCommentKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's comment.
            /// </summary>
            /// <remarks>
            /// Get a person's comment.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyGetAsync(this IApiService operations, string userKey, string personCommentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both keys go into the path, with no custom headers.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyGetWithHttpMessagesAsync(userKey, personCommentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a person's comment.
            /// </summary>
            /// <remarks>
            /// Update a person's comment.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment.
            /// </param>
            /// <param name='request'>
            /// The Request Object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPut(this IApiService operations, string userKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest))
            {
                // This PUT replaces one comment and blocks. The two string keys must not be
                // swapped.
                return operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPutAsync(userKey, personCommentKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update a person's comment.
            /// </summary>
            /// <remarks>
            /// Update a person's comment.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment.
            /// </param>
            /// <param name='request'>
            /// The Request Object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPutAsync(this IApiService operations, string userKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The argument order is userKey, personCommentKey, request, headers, token.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPutWithHttpMessagesAsync(userKey, personCommentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body may be null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Delete the comment from the person.
            /// </summary>
            /// <remarks>
            /// Delete the comment from the person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment to Delete.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyDelete(this IApiService operations, string userKey, string personCommentKey)
            {
                // This blocks on deleting one comment, with no body sent.
                return operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyDeleteAsync(userKey, personCommentKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Delete the comment from the person.
            /// </summary>
            /// <remarks>
            /// Delete the comment from the person.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment to Delete.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyDeleteAsync(this IApiService operations, string userKey, string personCommentKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the keys are sent.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyDeleteWithHttpMessagesAsync(userKey, personCommentKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result may be null when no content comes back.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a person's comment.
            /// </summary>
            /// <remarks>
            /// Update a person's comment.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment.
            /// </param>
            /// <param name='request'>
            /// Request Object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPatch(this IApiService operations, string userKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest))
            {
                // This PATCH updates one comment with the same request type as the PUT.
                return operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPatchAsync(userKey, personCommentKey, request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update a person's comment.
            /// </summary>
            /// <remarks>
            /// Update a person's comment.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personCommentKey'>
            /// Key representing the Person's Comment.
            /// </param>
            /// <param name='request'>
            /// Request Object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPatchAsync(this IApiService operations, string userKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The layout matches the PUT, and only the verb differs.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPatchWithHttpMessagesAsync(userKey, personCommentKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body must be cast.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's emails.
            /// </summary>
            /// <remarks>
            /// Get a person's emails.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonEmailsGet(this IApiService operations, string userKey)
            {
                // This blocks on listing the person's e-mail addresses.
                return operations.ApiNskV1UsersByUserKeyPersonEmailsGetAsync(userKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's emails.
            /// </summary>
            /// <remarks>
            /// Get a person's emails.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonEmailsGetAsync(this IApiService operations, string userKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The list is returned as object.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonEmailsGetWithHttpMessagesAsync(userKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result may be null or empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a person's email.
            /// </summary>
            /// <remarks>
            /// Get a person's email.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personEmailAddressKey'>
            /// Key representing the Person's Email Address.
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyGet(this IApiService operations, string userKey, string personEmailAddressKey)
            {
                // This blocks on fetching one e-mail address. Both keys are strings, and their
                // order matters.
                return operations.ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyGetAsync(userKey, personEmailAddressKey).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a person's email.
            /// </summary>
            /// <remarks>
            /// Get a person's email.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personEmailAddressKey'>
            /// Key representing the Person's Email Address.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyGetAsync(this IApiService operations, string userKey, string personEmailAddressKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both keys go into the path.
                using (var _result = await operations.ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyGetWithHttpMessagesAsync(userKey, personEmailAddressKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a person's email.
            /// </summary>
            /// <remarks>
            /// Update a person's email.  Valid HTTP Header should be set.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='userKey'>
            /// Key representing the User.
            /// </param>
            /// <param name='personEmailAddressKey'>
            /// Key representing the Person's Email Address.
            /// </param>
            /// <param name='request'>
            /// Request object
            /// </param>
            public static object ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyPut(this IApiService operations, string userKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest))
            {
                // This blocks on the e-mail PUT. It passes no cancellation token, and exceptions
                // surface unwrapped through GetResult().
                return operations.ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyPutAsync(userKey, personEmailAddressKey, request).GetAwaiter().GetResult();
            }
    }
}
