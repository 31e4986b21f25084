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
            /// Changes the user&apos;s password without requiring the current password.
            /// The user must have recently used the email link from /password/forgot to
            /// maintain access.
            /// </summary>
            /// <remarks>
            /// Normally no content is returned with a successful (200) response.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Indicates how the new password should be set.
            /// </param>
            public static object ApiNskV1AccountPasswordChangePost(this IApiService operations, AccountChangePasswordRequest request = default(AccountChangePasswordRequest))
            {
                // This blocks the calling thread until the call finishes. GetAwaiter().GetResult()
                // rethrows the original exception rather than wrapping it in an
                // AggregateException, so callers catch the same exception types as the async form.
                return operations.ApiNskV1AccountPasswordChangePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Changes the user&apos;s password without requiring the current password.
            /// The user must have recently used the email link from /password/forgot to
            /// maintain access.
            /// </summary>
            /// <remarks>
            /// Normally no content is returned with a successful (200) response.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Indicates how the new password should be set.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1AccountPasswordChangePostAsync(this IApiService operations, AccountChangePasswordRequest request = default(AccountChangePasswordRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument means no custom headers are added to this call.
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context, because nothing after the await needs it.
                using (var _result = await operations.ApiNskV1AccountPasswordChangePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is returned from inside the using block. Disposing the response
                    // releases the HTTP request and response messages, but Body is already a
                    // deserialized object and stays usable afterwards. For this call the declared
                    // type is object, so callers get whatever the deserializer produced and must
                    // cast or inspect it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sends the user an email with password reset instructions.
            /// </summary>
            /// <remarks>
            /// Normally no content is returned with a successful (200) response.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Contains the email of the user requesting the reset.
            /// </param>
            public static object ApiNskV1AccountPasswordResetPost(this IApiService operations, AccountForgotPasswordRequest request = default(AccountForgotPasswordRequest))
            {
                // This is the blocking form of the reset request. Exceptions come back unwrapped,
                // the same as in the async form.
                return operations.ApiNskV1AccountPasswordResetPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sends the user an email with password reset instructions.
            /// </summary>
            /// <remarks>
            /// Normally no content is returned with a successful (200) response.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Contains the email of the user requesting the reset.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1AccountPasswordResetPostAsync(this IApiService operations, AccountForgotPasswordRequest request = default(AccountForgotPasswordRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The cancellation token is passed through, so
                // cancelling abandons the HTTP call.
                using (var _result = await operations.ApiNskV1AccountPasswordResetPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response wrapper is disposed when this returns. Only the deserialized
                    // Body leaves the method.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applications may sell activities separately from product availability.  Sell
            /// is supported for activities only at this time.  Sell is also used to add
            /// additional pieces of a package.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Identifies the activity to sell with the provided product token.
            /// </param>
            public static AddOn ApiNskV1AddOnsActivitiesPost(this IApiService operations, SellTokenRequest request = default(SellTokenRequest))
            {
                // This blocks until the sell call completes. The typed AddOn result is handed back
                // as-is.
                return operations.ApiNskV1AddOnsActivitiesPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Applications may sell activities separately from product availability.  Sell
            /// is supported for activities only at this time.  Sell is also used to add
            /// additional pieces of a package.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Identifies the activity to sell with the provided product token.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn> ApiNskV1AddOnsActivitiesPostAsync(this IApiService operations, SellTokenRequest request = default(SellTokenRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null for the headers means only what the client itself adds is sent.
                using (var _result = await operations.ApiNskV1AddOnsActivitiesPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is typed as AddOn here. Whether it can be null on success depends on
                    // the deserialized response, not on this wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the available activities for one or more vehicles.  Available
            /// activities are specified in each marketing option.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivityProduct> ApiNskV1AddOnsActivitiesAvailablePost(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivitySimpleRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivitySimpleRequest))
            {
                // This blocks the caller. The list returned comes directly from the response body.
                return operations.ApiNskV1AddOnsActivitiesAvailablePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the available activities for one or more vehicles.  Available
            /// activities are specified in each marketing option.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivityProduct>> ApiNskV1AddOnsActivitiesAvailablePostAsync(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivitySimpleRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivitySimpleRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request object is forwarded unchanged. The default null request is passed
                // through, not replaced.
                using (var _result = await operations.ApiNskV1AddOnsActivitiesAvailablePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list is read out before the using block disposes the HTTP messages.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves quote(s) base your products with price&amp;quotations
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// List of quote parameters
            /// </param>
            public static QuotedProduct ApiNskV1AddOnsActivitiesQuotePost(this IApiService operations, QuoteTokenRequest request = default(QuoteTokenRequest))
            {
                // This is the blocking quote call. The exception type is preserved by GetResult.
                return operations.ApiNskV1AddOnsActivitiesQuotePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves quote(s) base your products with price&amp;quotations
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// List of quote parameters
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct> ApiNskV1AddOnsActivitiesQuotePostAsync(this IApiService operations, QuoteTokenRequest request = default(QuoteTokenRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No extra headers are sent. The token flows through to the HTTP layer.
                using (var _result = await operations.ApiNskV1AddOnsActivitiesQuotePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned QuotedProduct is deserialized before disposal, so it remains
                    // valid after this returns.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applications may sell cars separately from product availability. Also used to
            /// add additional pieces of a package.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static AddOn ApiNskV1AddOnsCarsPost(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SellCarRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SellCarRequest))
            {
                // This blocks until the car sell finishes.
                return operations.ApiNskV1AddOnsCarsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Applications may sell cars separately from product availability. Also used to
            /// add additional pieces of a package.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn> ApiNskV1AddOnsCarsPostAsync(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SellCarRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SellCarRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The fully qualified model name is used for SellCarRequest. Keep that spelling if
                // another type with the same short name is visible in this namespace.
                using (var _result = await operations.ApiNskV1AddOnsCarsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the AddOn produced by the sell. The response wrapper is
                    // disposed on exit.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the available car types or vendors for one or more vehicles.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CarProduct> ApiNskV1AddOnsCarsAvailablePost(this IApiService operations, ProductRequest request = default(ProductRequest))
            {
                // This is the blocking form of the car availability lookup.
                return operations.ApiNskV1AddOnsCarsAvailablePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the available car types or vendors for one or more vehicles.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CarProduct>> ApiNskV1AddOnsCarsAvailablePostAsync(this IApiService operations, ProductRequest request = default(ProductRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are added. ConfigureAwait(false) avoids resuming on the
                // caller's context.
                using (var _result = await operations.ApiNskV1AddOnsCarsAvailablePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list is taken from Body before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves one or more price quotations for the specified product(s). Only
            /// quotes requested via this call will be available for discounted prices. Both
            /// vehicleTypeKey and vendorKey are required for this function.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Search parameters contained the token identifying the items to be quoted.
            /// </param>
            public static QuotedProduct ApiNskV1AddOnsCarsQuotePost(this IApiService operations, QuoteCarRequest request = default(QuoteCarRequest))
            {
                // This blocks the caller. The summary above says both vehicleTypeKey and vendorKey
                // are required; this wrapper does not check that and forwards the request as
                // given.
                return operations.ApiNskV1AddOnsCarsQuotePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves one or more price quotations for the specified product(s). Only
            /// quotes requested via this call will be available for discounted prices. Both
            /// vehicleTypeKey and vendorKey are required for this function.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Search parameters contained the token identifying the items to be quoted.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct> ApiNskV1AddOnsCarsQuotePostAsync(this IApiService operations, QuoteCarRequest request = default(QuoteCarRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is passed through without validation. Any missing keys surface as a
                // service-side error.
                using (var _result = await operations.ApiNskV1AddOnsCarsQuotePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the quoted product, deserialized before the wrapper is
                    // disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applications may sell hotels separately from product availability. Also used
            /// to add additional pieces of a package.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static AddOn ApiNskV1AddOnsHotelsPost(this IApiService operations, SellHotelRequest request = default(SellHotelRequest))
            {
                // This is the blocking hotel sell.
                return operations.ApiNskV1AddOnsHotelsPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Applications may sell hotels separately from product availability. Also used
            /// to add additional pieces of a package.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn> ApiNskV1AddOnsHotelsPostAsync(this IApiService operations, SellHotelRequest request = default(SellHotelRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The cancellation token is forwarded.
                using (var _result = await operations.ApiNskV1AddOnsHotelsPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The AddOn body survives disposal of the HTTP messages.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the available hotel codes for one or more vehicles.  Single rpc
            /// supports multiple lookups.  Uses default criteria set in OTAH_HotelAvailRQ
            /// message.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            public static IList<HotelProduct> ApiNskV1AddOnsHotelsAvailablePost(this IApiService operations, HotelRequest request = default(HotelRequest))
            {
                // This is the blocking hotel availability lookup.
                return operations.ApiNskV1AddOnsHotelsAvailablePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the available hotel codes for one or more vehicles.  Single rpc
            /// supports multiple lookups.  Uses default criteria set in OTAH_HotelAvailRQ
            /// message.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<IList<HotelProduct>> ApiNskV1AddOnsHotelsAvailablePostAsync(this IApiService operations, HotelRequest request = default(HotelRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The short type name HotelRequest is used here, while sibling methods fully
                // qualify their models. Both resolve through the Models using directive.
                using (var _result = await operations.ApiNskV1AddOnsHotelsAvailablePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves one or more price quotations for the specified product(s). Only
            /// quotes requested via this call will be available for discounted prices.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Search parameters contained the token identifying the items to be quoted.
            /// </param>
            public static QuotedProduct ApiNskV1AddOnsHotelsQuotePost(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuoteHotelRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuoteHotelRequest))
            {
                // This is the blocking hotel quote.
                return operations.ApiNskV1AddOnsHotelsQuotePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves one or more price quotations for the specified product(s). Only
            /// quotes requested via this call will be available for discounted prices.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Search parameters contained the token identifying the items to be quoted.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct> ApiNskV1AddOnsHotelsQuotePostAsync(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuoteHotelRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuoteHotelRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded unchanged. No custom headers are sent.
                using (var _result = await operations.ApiNskV1AddOnsHotelsQuotePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the quote after reading Body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Currently this message is only valid within an existing session.  It performs
            /// an availability search based on date without the pax ages being provided
            /// </summary>
            /// <remarks>
            /// Retrieves low fare availability information between two locations. Specify a
            /// valid origin and destination to retrieve low fare information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for
            /// </param>
            public static object ApiNskV1AvailabilityLowfarePost(this IApiService operations, LowFareAvailabilityRequest request = default(LowFareAvailabilityRequest))
            {
                // This blocks the caller. The summary notes the call is only valid inside an
                // existing session, and this wrapper has no session handling of its own.
                return operations.ApiNskV1AvailabilityLowfarePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Currently this message is only valid within an existing session.  It performs
            /// an availability search based on date without the pax ages being provided
            /// </summary>
            /// <remarks>
            /// Retrieves low fare availability information between two locations. Specify a
            /// valid origin and destination to retrieve low fare information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1AvailabilityLowfarePostAsync(this IApiService operations, LowFareAvailabilityRequest request = default(LowFareAvailabilityRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) is used because nothing after the await needs the caller's
                // context.
                using (var _result = await operations.ApiNskV1AvailabilityLowfarePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The declared type is object, so the low-fare payload must be interpreted by
                    // the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Currently this message is only valid within an existing session.  It performs
            /// an availability search based on date without the pax ages being provided
            /// </summary>
            /// <remarks>
            /// Retrieves low fare availability information between two locations. Specify a
            /// valid origin and destination to retrieve low fare information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for
            /// </param>
            public static object ApiNskV1AvailabilityLowfareSimplePost(this IApiService operations, LowFareAvailabilitySearchSimpleRequest request = default(LowFareAvailabilitySearchSimpleRequest))
            {
                // This is the blocking simple low-fare search. It has the same session requirement
                // as the full search.
                return operations.ApiNskV1AvailabilityLowfareSimplePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Currently this message is only valid within an existing session.  It performs
            /// an availability search based on date without the pax ages being provided
            /// </summary>
            /// <remarks>
            /// Retrieves low fare availability information between two locations. Specify a
            /// valid origin and destination to retrieve low fare information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1AvailabilityLowfareSimplePostAsync(this IApiService operations, LowFareAvailabilitySearchSimpleRequest request = default(LowFareAvailabilitySearchSimpleRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The token is forwarded.
                using (var _result = await operations.ApiNskV1AvailabilityLowfareSimplePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns an untyped body, which the caller must inspect.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Access to all availability criteria is available with the Search message.
            /// </summary>
            /// <remarks>
            /// Retrieves fare and fare rule availability information. The messages supports
            /// pricing data including itinerary, passenger information, fare and fare rules,
            /// and surcharge information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for.
            /// </param>
            public static object ApiNskV1AvailabilitySearchPost(this IApiService operations, AvailabilityRequest request = default(AvailabilityRequest))
            {
                // This is the blocking full availability search.
                return operations.ApiNskV1AvailabilitySearchPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Access to all availability criteria is available with the Search message.
            /// </summary>
            /// <remarks>
            /// Retrieves fare and fare rule availability information. The messages supports
            /// pricing data including itinerary, passenger information, fare and fare rules,
            /// and surcharge information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1AvailabilitySearchPostAsync(this IApiService operations, AvailabilityRequest request = default(AvailabilityRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is passed through as given.
                using (var _result = await operations.ApiNskV1AvailabilitySearchPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The object result needs casting by the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use the Search (Simple) service to retrieve fare and fare rule availability
            /// information. Does not includes passenger information, as compared to the
            /// lengthier XML Search request.
            /// </summary>
            /// <remarks>
            /// Retrieves fare and fare rule availability information. The messages supports
            /// pricing data including itinerary, passenger information, fare and fare rules,
            /// and surcharge information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for.
            /// </param>
            public static object ApiNskV1AvailabilitySearchSimplePost(this IApiService operations, AvailabilitySimpleRequest request = default(AvailabilitySimpleRequest))
            {
                // This is the blocking simple availability search.
                return operations.ApiNskV1AvailabilitySearchSimplePostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use the Search (Simple) service to retrieve fare and fare rule availability
            /// information. Does not includes passenger information, as compared to the
            /// lengthier XML Search request.
            /// </summary>
            /// <remarks>
            /// Retrieves fare and fare rule availability information. The messages supports
            /// pricing data including itinerary, passenger information, fare and fare rules,
            /// and surcharge information.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The availability to search for.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1AvailabilitySearchSimplePostAsync(this IApiService operations, AvailabilitySimpleRequest request = default(AvailabilitySimpleRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No extra headers are sent. Cancellation is honoured through the token.
                using (var _result = await operations.ApiNskV1AvailabilitySearchSimplePostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped body is returned after being read from the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the bar code for the specfied confirmation/record locator code
            /// </summary>
            /// <remarks>
            /// Normally retrieves the content of a barcode. Uses the response format to
            /// determine what image type to return (jpeg currently only)
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// The confirmation/record locator code to retrieve
            /// </param>
            /// <param name='data'>
            /// string value to be used to construct a qrcode with the record Locator
            /// </param>
            /// <param name='hmac'>
            /// HMAC value to authenticate the qrcode, uses the authenticationAccessId header
            /// parameter to authorize. HMAC encrypts data with a private key to
            /// verify that service has assocaited the qrcode with the system. 2 hash
            /// codes should be passed in, use the one that works, this is a temporary
            /// solution.
            /// </param>
            public static object ApiNskV1BarCodeByRecordLocatorGet(this IApiService operations, string recordLocator, string data = default(string), string hmac = default(string))
            {
                // recordLocator has no default, so it is always supplied. data and hmac default to
                // null and are forwarded as null when omitted.
                return operations.ApiNskV1BarCodeByRecordLocatorGetAsync(recordLocator, data, hmac).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the bar code for the specfied confirmation/record locator code
            /// </summary>
            /// <remarks>
            /// Normally retrieves the content of a barcode. Uses the response format to
            /// determine what image type to return (jpeg currently only)
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='recordLocator'>
            /// The confirmation/record locator code to retrieve
            /// </param>
            /// <param name='data'>
            /// string value to be used to construct a qrcode with the record Locator
            /// </param>
            /// <param name='hmac'>
            /// HMAC value to authenticate the qrcode, uses the authenticationAccessId header
            /// parameter to authorize. HMAC encrypts data with a private key to
            /// verify that service has assocaited the qrcode with the system. 2 hash
            /// codes should be passed in, use the one that works, this is a temporary
            /// solution.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BarCodeByRecordLocatorGetAsync(this IApiService operations, string recordLocator, string data = default(string), string hmac = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // All three string arguments go through in order, followed by null for the
                // headers. Swapping data and hmac would compile but send the wrong values.
                using (var _result = await operations.ApiNskV1BarCodeByRecordLocatorGetWithHttpMessagesAsync(recordLocator, data, hmac, null, cancellationToken).ConfigureAwait(false))
                {
                    // The barcode content comes back as object. The remarks above say the image
                    // format follows the response format.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the reservation details for the reservation in the service session.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingGet(this IApiService operations)
            {
                // This is the blocking booking read. It takes no request, because the booking
                // comes from the service session.
                return operations.ApiNskV1BookingGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the reservation details for the reservation in the service session.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // With no request, the only arguments are the null headers and the token.
                using (var _result = await operations.ApiNskV1BookingGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The untyped reservation body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates data in the system including new activities waivers, additional or
            /// removed product availSalesKey(s), customer information, contact and email
            /// information, and passport information.
            /// </summary>
            /// <remarks>
            /// Normally nothing is returned from the call.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Reservation updates to be sent to the API
            /// </param>
            public static object ApiNskV1BookingPut(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest))
            {
                // This is the blocking booking update. The remarks say the body is normally empty,
                // so expect null or an empty object here.
                return operations.ApiNskV1BookingPutAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Updates data in the system including new activities waivers, additional or
            /// removed product availSalesKey(s), customer information, contact and email
            /// information, and passport information.
            /// </summary>
            /// <remarks>
            /// Normally nothing is returned from the call.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Reservation updates to be sent to the API
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPutAsync(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The CommitRequest is forwarded unchanged. The same request type is used by the
                // commit call below.
                using (var _result = await operations.ApiNskV1BookingPutWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns whatever body the update produced, often nothing.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Completes a booking in the system. This generates receipts, etc. Once you call
            /// commit, the reservation should  not get changed again in the session
            /// </summary>
            /// <remarks>
            /// Normally nothing is returned from the call.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Reservation updates to be sent to the API
            /// </param>
            public static object ApiNskV1BookingPost(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest))
            {
                // This blocks until the commit finishes. Per the summary, the reservation should
                // not change again in the session afterwards, so call this after any PUT updates.
                return operations.ApiNskV1BookingPostAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Completes a booking in the system. This generates receipts, etc. Once you call
            /// commit, the reservation should  not get changed again in the session
            /// </summary>
            /// <remarks>
            /// Normally nothing is returned from the call.
            /// </remarks>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// Reservation updates to be sent to the API
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingPostAsync(this IApiService operations, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Commit uses POST where the update uses PUT, with the same CommitRequest type.
                // Mixing them up either commits early or fails to commit.
                using (var _result = await operations.ApiNskV1BookingPostWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The commit normally returns no content.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the keys for every AddOn object in a booking.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            public static object ApiNskV1BookingAddonsGet(this IApiService operations)
            {
                // This is the blocking read of add-on keys for the session booking.
                return operations.ApiNskV1BookingAddonsGetAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the keys for every AddOn object in a booking.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsGetAsync(this IApiService operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No request body is sent. Only the headers and token are passed.
                using (var _result = await operations.ApiNskV1BookingAddonsGetWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The keys come back untyped.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The addon key to retrieve
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyGet(this IApiService operations, string addOnKey)
            {
                // addOnKey is required and is passed as-is. Keys come from the add-on keys call
                // above.
                return operations.ApiNskV1BookingAddonsByAddOnKeyGetAsync(addOnKey).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The addon key to retrieve
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyGetAsync(this IApiService operations, string addOnKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is forwarded to the HTTP layer unchanged.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyGetWithHttpMessagesAsync(addOnKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the untyped add-on body.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The addon key to delete.
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyDelete(this IApiService operations, string addOnKey)
            {
                // This blocks until the delete completes.
                return operations.ApiNskV1BookingAddonsByAddOnKeyDeleteAsync(addOnKey).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The addon key to delete.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyDeleteAsync(this IApiService operations, string addOnKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key identifies the add-on to remove. No request body is sent.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyDeleteWithHttpMessagesAsync(addOnKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns whatever the delete answered.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the customer to be updated.
            /// </param>
            /// <param name='request'>
            /// Passenger customer to be sent in the request.
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyCustomerPut(this IApiService operations, string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer))
            {
                // This is the blocking full customer replace for the add-on.
                return operations.ApiNskV1BookingAddonsByAddOnKeyCustomerPutAsync(addOnKey, request).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the customer to be updated.
            /// </param>
            /// <param name='request'>
            /// Passenger customer to be sent in the request.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyCustomerPutAsync(this IApiService operations, string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer), CancellationToken cancellationToken = default(CancellationToken))
            {
                // PUT sends the Consumer for the add-on key. The PATCH sibling below takes the
                // same arguments.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyCustomerPutWithHttpMessagesAsync(addOnKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the untyped result.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the customer to be updated.
            /// </param>
            /// <param name='request'>
            /// Passenger customer to be sent in the request.
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyCustomerPatch(this IApiService operations, string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer))
            {
                // This is the blocking PATCH of the customer. It has the same arguments as the PUT
                // form.
                return operations.ApiNskV1BookingAddonsByAddOnKeyCustomerPatchAsync(addOnKey, request).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the customer to be updated.
            /// </param>
            /// <param name='request'>
            /// Passenger customer to be sent in the request.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyCustomerPatchAsync(this IApiService operations, string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer), CancellationToken cancellationToken = default(CancellationToken))
            {
                // PATCH differs from PUT only in the HTTP method. The server decides the
                // partial-update semantics.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyCustomerPatchWithHttpMessagesAsync(addOnKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the untyped body.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the participant to be updated.
            /// </param>
            /// <param name='participantKey'>
            /// The participan key (consumerKey) to be updated.
            /// </param>
            /// <param name='request'>
            /// The updates to be set for the order participant with ParticipantKey.
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPut(this IApiService operations, string addOnKey, string participantKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest))
            {
                // This blocks. Both keys are required: addOnKey selects the add-on, and
                // participantKey selects the participant within it.
                return operations.ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPutAsync(addOnKey, participantKey, request).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the participant to be updated.
            /// </param>
            /// <param name='participantKey'>
            /// The participan key (consumerKey) to be updated.
            /// </param>
            /// <param name='request'>
            /// The updates to be set for the order participant with ParticipantKey.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPutAsync(this IApiService operations, string addOnKey, string participantKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The argument order is addOnKey, then participantKey, then request. Both keys are
                // strings, so a swap would compile silently.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPutWithHttpMessagesAsync(addOnKey, participantKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the untyped result.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the participant to be updated.
            /// </param>
            /// <param name='participantKey'>
            /// The participan key (consumerKey) to be updated.
            /// </param>
            /// <param name='request'>
            /// The updates to be set for the order participant with ParticipantKey.
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPatch(this IApiService operations, string addOnKey, string participantKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest))
            {
                // This is the blocking PATCH of a participant. It has the same key order as the
                // PUT form.
                return operations.ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPatchAsync(addOnKey, participantKey, request).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the participant to be updated.
            /// </param>
            /// <param name='participantKey'>
            /// The participan key (consumerKey) to be updated.
            /// </param>
            /// <param name='request'>
            /// The updates to be set for the order participant with ParticipantKey.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPatchAsync(this IApiService operations, string addOnKey, string participantKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Keep the addOnKey-then-participantKey order. Only the HTTP method differs from
                // the PUT form.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPatchWithHttpMessagesAsync(addOnKey, participantKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the untyped body.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the payments to be returned.
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyPaymentsGet(this IApiService operations, string addOnKey)
            {
                // This is the blocking read of the add-on's payments.
                return operations.ApiNskV1BookingAddonsByAddOnKeyPaymentsGetAsync(addOnKey).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the payments to be returned.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyPaymentsGetAsync(this IApiService operations, string addOnKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is forwarded unchanged.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyPaymentsGetWithHttpMessagesAsync(addOnKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // The payments list comes back as object.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey to which the new payment belongs
            /// </param>
            /// <param name='request'>
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyPaymentsPost(this IApiService operations, string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderPaymentBase request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderPaymentBase))
            {
                // This blocks while the payment is added to the add-on.
                return operations.ApiNskV1BookingAddonsByAddOnKeyPaymentsPostAsync(addOnKey, request).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey to which the new payment belongs
            /// </param>
            /// <param name='request'>
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyPaymentsPostAsync(this IApiService operations, string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderPaymentBase request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderPaymentBase), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The OrderPaymentBase request is forwarded as given.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyPaymentsPostWithHttpMessagesAsync(addOnKey, request, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the untyped result.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which is requested for PreCancel
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyPreCancelGet(this IApiService operations, string addOnKey)
            {
                // This is the blocking pre-cancel read for the add-on.
                return operations.ApiNskV1BookingAddonsByAddOnKeyPreCancelGetAsync(addOnKey).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which is requested for PreCancel
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyPreCancelGetAsync(this IApiService operations, string addOnKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // A GET with only the key, no body.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyPreCancelGetWithHttpMessagesAsync(addOnKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the pre-cancel details untyped.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which is requested for synced with the current
            /// booking
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeySyncPut(this IApiService operations, string addOnKey)
            {
                // This is the blocking sync of the add-on with the current booking. It is a PUT
                // with no body.
                return operations.ApiNskV1BookingAddonsByAddOnKeySyncPutAsync(addOnKey).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which is requested for synced with the current
            /// booking
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeySyncPutAsync(this IApiService operations, string addOnKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the key, null headers and the token are sent.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeySyncPutWithHttpMessagesAsync(addOnKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns whatever the sync answered.
                    return _result.Body;
                }
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the payments to be validated.
            /// </param>
            public static object ApiNskV1BookingAddonsByAddOnKeyValidationGet(this IApiService operations, string addOnKey)
            {
                // This is the blocking validation read for the add-on's payments.
                return operations.ApiNskV1BookingAddonsByAddOnKeyValidationGetAsync(addOnKey).GetAwaiter().GetResult();
            }

            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addOnKey'>
            /// The SellableProduct AddOnKey which owns the payments to be validated.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public static async Task<object> ApiNskV1BookingAddonsByAddOnKeyValidationGetAsync(this IApiService operations, string addOnKey, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The key is forwarded. No body is sent.
                using (var _result = await operations.ApiNskV1BookingAddonsByAddOnKeyValidationGetWithHttpMessagesAsync(addOnKey, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the validation result untyped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves a list of activity product objects and their related meta data.
            /// </summary>
            /// <param name="operations">
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vendorCode'>
            /// The vendor code (e.g. VF) to query. If not specified, all vendors are queried.
            /// </param>
            /// <param name='cultureCode'>
            /// The ISO language code (e.g. es-MX) in which to return the activities
            /// information. If not specified, default language is used.
            /// </param>
            public static IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivityProduct> ApiNskV1BookingAddOnsActivitiesGet(this IApiService operations, string vendorCode = default(string), string cultureCode = default(string))
            {
                // This blocks the caller. When vendorCode and cultureCode are omitted they are
                // forwarded as null, which per the parameter docs means all vendors and the
                // default language.
                return operations.ApiNskV1BookingAddOnsActivitiesGetAsync(vendorCode, cultureCode).GetAwaiter().GetResult();
            }
    }
}
