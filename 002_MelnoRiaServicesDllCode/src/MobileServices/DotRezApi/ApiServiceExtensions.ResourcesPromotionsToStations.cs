namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using System;
    using CancellationToken = System.Threading.CancellationToken;

    /// <summary>
    /// Extension methods for ApiService.
    /// </summary>
    public static partial class ApiServiceExtensions
    {
            /// <summary>
            /// Get promotion setting type collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/PromotionSettingTypes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesPromotionSettingTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocks the calling thread until the awaitable overload finishes.
                // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it
                // in an AggregateException, so callers catch the same exception types as with the
                // awaitable call. No cancellation token reaches this path, so the call cannot be
                // cancelled once started.
                return operations.ApiNskV1ResourcesPromotionSettingTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get promotion setting type collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/PromotionSettingTypes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesPromotionSettingTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null is passed for the custom headers, so no extra headers go out with the
                // request. ConfigureAwait(false) keeps the continuation off the caller's
                // synchronization context. Without it, the blocking wrapper above could deadlock
                // on a UI thread that waits on this task. The using block disposes the response
                // wrapper and the HTTP messages it holds.
                using (var _result = await operations.ApiNskV1ResourcesPromotionSettingTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read inside the using block, before the response is disposed. The
                    // value is returned as object, so callers must cast it to the model they
                    // expect.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get promotion setting type
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='promotionSettingsTypeCode'>
            /// Promotion setting type code.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            public static object ApiNskV1ResourcesPromotionSettingTypesByPromotionSettingsTypeCodeGet(this IApiService operations, string promotionSettingsTypeCode, string cultureCode = default(string))
            {
                // Blocking wrapper over the awaitable lookup by code, and it cannot be cancelled.
                // The code goes through unchanged, so any check on null or empty values is left to
                // the operations group.
                return operations.ApiNskV1ResourcesPromotionSettingTypesByPromotionSettingsTypeCodeGetAsync(promotionSettingsTypeCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get promotion setting type
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='promotionSettingsTypeCode'>
            /// Promotion setting type code.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesPromotionSettingTypesByPromotionSettingsTypeCodeGetAsync(this IApiService operations, string promotionSettingsTypeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers and ConfigureAwait(false) serve the same purpose as in the
                // collection call. They keep the blocking wrapper from deadlocking on a captured
                // context.
                using (var _result = await operations.ApiNskV1ResourcesPromotionSettingTypesByPromotionSettingsTypeCodeGetWithHttpMessagesAsync(promotionSettingsTypeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned before disposal; the caller receives an untyped object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get province state collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/ProvinceStates
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesProvinceStatesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking form of the province and state collection call. Arguments keep the
                // order activeOnly, cultureCode, eTag, startIndex, itemCount. Swapping two of them
                // of the same type would still compile but send the wrong query values.
                return operations.ApiNskV1ResourcesProvinceStatesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get internal province / state collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/ProvinceStates
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesProvinceStatesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Argument order must match the WithHttpMessages signature. cultureCode and eTag
                // are both strings, and startIndex and itemCount are both int?, so a swap would
                // not be caught by the compiler.
                using (var _result = await operations.ApiNskV1ResourcesProvinceStatesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is taken before the using block disposes the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get internal province / state
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='provinceStateCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesProvinceStatesByProvinceStateCodeGet(this IApiService operations, string provinceStateCode, string cultureCode = default(string))
            {
                // Blocks until the single province or state is fetched; exceptions surface
                // unwrapped.
                return operations.ApiNskV1ResourcesProvinceStatesByProvinceStateCodeGetAsync(provinceStateCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get internal province / state
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='provinceStateCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesProvinceStatesByProvinceStateCodeGetAsync(this IApiService operations, string provinceStateCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers; the context is not captured, for the sake of the blocking
                // wrapper.
                using (var _result = await operations.ApiNskV1ResourcesProvinceStatesByProvinceStateCodeGetWithHttpMessagesAsync(provinceStateCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned as object; any casting is the caller's job.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get queue category collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/QueueCategories
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Active only flag.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Zero-based starting index of items to return.
            /// </param>
            /// <param name='itemCount'>
            /// Total number of items to return.
            /// </param>
            public static object ApiNskV1ResourcesQueueCategoriesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking wrapper; the paging values startIndex (zero-based) and itemCount pass
                // through untouched. Null leaves each one out and defers to whatever the
                // operations group does with it.
                return operations.ApiNskV1ResourcesQueueCategoriesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get queue category collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/QueueCategories
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Active only flag.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Zero-based starting index of items to return.
            /// </param>
            /// <param name='itemCount'>
            /// Total number of items to return.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesQueueCategoriesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same order of five query arguments plus null headers and the token.
                // ConfigureAwait(false) prevents deadlock when the blocking overload is called
                // from a context-bound thread.
                using (var _result = await operations.ApiNskV1ResourcesQueueCategoriesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal of the response wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get queue category
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='queueCategoryCode'>
            /// Queue category code.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            public static object ApiNskV1ResourcesQueueCategoriesByQueueCategoryCodeGet(this IApiService operations, string queueCategoryCode, string cultureCode = default(string))
            {
                // Blocking lookup of one queue category by code; not cancellable.
                return operations.ApiNskV1ResourcesQueueCategoriesByQueueCategoryCodeGetAsync(queueCategoryCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get queue category
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='queueCategoryCode'>
            /// Queue category code.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesQueueCategoriesByQueueCategoryCodeGetAsync(this IApiService operations, string queueCategoryCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; the token is the only way to abort this request.
                using (var _result = await operations.ApiNskV1ResourcesQueueCategoriesByQueueCategoryCodeGetWithHttpMessagesAsync(queueCategoryCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is returned as an untyped object before the response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get Role collection
            /// </summary>
            /// <remarks>
            /// source :
            /// /dotrez_inventorynsk5/V1/Resources/Roles
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            public static object ApiNskV1ResourcesRolesGet(this IApiService operations, string eTag = default(string))
            {
                // Roles take only an eTag, with no culture, active or paging filters.
                return operations.ApiNskV1ResourcesRolesGetAsync(eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Role collection
            /// </summary>
            /// <remarks>
            /// source :
            /// /dotrez_inventorynsk5/V1/Resources/Roles
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesRolesGetAsync(this IApiService operations, string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; ConfigureAwait(false) for the blocking overload.
                using (var _result = await operations.ApiNskV1ResourcesRolesGetWithHttpMessagesAsync(eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before the using block disposes the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get Role
            /// </summary>
            /// <remarks>
            /// source: /dotrez_inventorynsk5/V1/Resources/Roles/{roleCode}
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='roleCode'>
            /// Role code
            /// </param>
            public static object ApiNskV1ResourcesRolesByRoleCodeGet(this IApiService operations, string roleCode)
            {
                // Blocking lookup by role code; it has no culture code, unlike most single-item
                // calls here.
                return operations.ApiNskV1ResourcesRolesByRoleCodeGetAsync(roleCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Role
            /// </summary>
            /// <remarks>
            /// source: /dotrez_inventorynsk5/V1/Resources/Roles/{roleCode}
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='roleCode'>
            /// Role code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesRolesByRoleCodeGetAsync(this IApiService operations, string roleCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Role code and null headers go through, with the token last.
                using (var _result = await operations.ApiNskV1ResourcesRolesByRoleCodeGetWithHttpMessagesAsync(roleCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped result, read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get role setting type collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/RoleSettingTypes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesRoleSettingTypesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking form of the role setting type collection call, with the same
                // five-argument order as the other collection calls.
                return operations.ApiNskV1ResourcesRoleSettingTypesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get role setting type collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/RoleSettingTypes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesRoleSettingTypesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same-typed neighbours (two strings, two int?) make argument order the thing to
                // keep when editing.
                using (var _result = await operations.ApiNskV1ResourcesRoleSettingTypesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is taken before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get role setting type
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='roleSettingTypeCode'>
            /// </param>
            public static object ApiNskV1ResourcesRoleSettingTypesByRoleSettingTypeCodeGet(this IApiService operations, string roleSettingTypeCode)
            {
                // Only the code is passed; this lookup has no culture code.
                return operations.ApiNskV1ResourcesRoleSettingTypesByRoleSettingTypeCodeGetAsync(roleSettingTypeCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get role setting type
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='roleSettingTypeCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesRoleSettingTypesByRoleSettingTypeCodeGetAsync(this IApiService operations, string roleSettingTypeCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; the context is not captured.
                using (var _result = await operations.ApiNskV1ResourcesRoleSettingTypesByRoleSettingTypeCodeGetWithHttpMessagesAsync(roleSettingTypeCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned before the response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get search type collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SearchTypes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='eTag1'>
            /// </param>
            public static object ApiNskV1ResourcesSearchTypesGet(this IApiService operations, string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string))
            {
                // This call has no activeOnly flag, and it has two eTag strings, eTag and eTag1,
                // passed in that order. All four string and int? neighbours can be swapped without
                // a compile error, so keep the positions exact.
                return operations.ApiNskV1ResourcesSearchTypesGetAsync(cultureCode, eTag, startIndex, itemCount, eTag1).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get search type collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SearchTypes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='eTag1'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSearchTypesGetAsync(this IApiService operations, string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // eTag1 comes after itemCount and before the null headers, matching the
                // WithHttpMessages signature. ConfigureAwait(false) protects the blocking wrapper.
                using (var _result = await operations.ApiNskV1ResourcesSearchTypesGetWithHttpMessagesAsync(cultureCode, eTag, startIndex, itemCount, eTag1, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a list of settings by category based off a collection of setting type
            /// codes in a SettingsCategoryRequest object
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The SettingsCategoryRequest object containing the culture code and account
            /// number
            /// </param>
            /// <param name='eTag'>
            /// </param>
            public static object ApiNskV1ResourcesSettingsPost(this IApiService operations, SettingsCategoryRequest request = default(SettingsCategoryRequest), string eTag = default(string))
            {
                // A POST despite being a read of settings. A null request is allowed by the
                // default value and is handed on unchanged.
                return operations.ApiNskV1ResourcesSettingsPostAsync(request, eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a list of settings by category based off a collection of setting type
            /// codes in a SettingsCategoryRequest object
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/Settings
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The SettingsCategoryRequest object containing the culture code and account
            /// number
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSettingsPostAsync(this IApiService operations, SettingsCategoryRequest request = default(SettingsCategoryRequest), string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request object and eTag go through with null headers; the context is not
                // captured.
                using (var _result = await operations.ApiNskV1ResourcesSettingsPostWithHttpMessagesAsync(request, eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is taken before disposal; the caller casts it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a list of settings by category based off a collection of setting type
            /// codes in a SettingsCategoryRequest object
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/Settings/Data
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The SettingsCategoryRequest object containing the culture code and account
            /// number
            /// </param>
            /// <param name='eTag'>
            /// </param>
            public static object ApiNskV1ResourcesSettingsDataPost(this IApiService operations, SettingsCategoryRequest request = default(SettingsCategoryRequest), string eTag = default(string))
            {
                // Same shape as the Settings POST but aimed at the Settings/Data resource. The two
                // calls differ only in which operation is invoked.
                return operations.ApiNskV1ResourcesSettingsDataPostAsync(request, eTag).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a list of settings by category based off a collection of setting type
            /// codes in a SettingsCategoryRequest object
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/Settings/Data
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The SettingsCategoryRequest object containing the culture code and account
            /// number
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSettingsDataPostAsync(this IApiService operations, SettingsCategoryRequest request = default(SettingsCategoryRequest), string eTag = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; ConfigureAwait(false) for the blocking overload.
                using (var _result = await operations.ApiNskV1ResourcesSettingsDataPostWithHttpMessagesAsync(request, eTag, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned before the response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get shopping attribute group collection
            /// </summary>
            /// <remarks>
            /// source : /dotrez_inventorynsk5/V1/Resources/ShoppingAttributeGroups
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesShoppingAttributeGroupsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking collection call; five optional filters are forwarded in fixed order.
                return operations.ApiNskV1ResourcesShoppingAttributeGroupsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get shopping attribute group collection
            /// </summary>
            /// <remarks>
            /// source : /dotrez_inventorynsk5/V1/Resources/ShoppingAttributeGroups
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesShoppingAttributeGroupsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Argument order must mirror the WithHttpMessages signature; same-typed pairs
                // would silently swap.
                using (var _result = await operations.ApiNskV1ResourcesShoppingAttributeGroupsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get shopping attribute group
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='shoppingAttributeGroupCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesShoppingAttributeGroupsByShoppingAttributeGroupCodeGet(this IApiService operations, string shoppingAttributeGroupCode, string cultureCode = default(string))
            {
                // Blocking lookup by group code with an optional culture code.
                return operations.ApiNskV1ResourcesShoppingAttributeGroupsByShoppingAttributeGroupCodeGetAsync(shoppingAttributeGroupCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get shopping attribute group
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='shoppingAttributeGroupCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesShoppingAttributeGroupsByShoppingAttributeGroupCodeGetAsync(this IApiService operations, string shoppingAttributeGroupCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers and an uncaptured context, the same as every other call here.
                using (var _result = await operations.ApiNskV1ResourcesShoppingAttributeGroupsByShoppingAttributeGroupCodeGetWithHttpMessagesAsync(shoppingAttributeGroupCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped body, returned before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get shopping attribute collection.
            /// </summary>
            /// <remarks>
            /// source: /dotrez_inventorynsk5/V1/Resources/ShoppingAttributes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesShoppingAttributesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking shopping attribute collection call; exceptions surface unwrapped.
                return operations.ApiNskV1ResourcesShoppingAttributesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get shopping attribute collection.
            /// </summary>
            /// <remarks>
            /// source: /dotrez_inventorynsk5/V1/Resources/ShoppingAttributes
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesShoppingAttributesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Five query arguments, null headers, then the token.
                using (var _result = await operations.ApiNskV1ResourcesShoppingAttributesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block ends.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get shopping attribute
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='shoppingAttributeCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesShoppingAttributesByShoppingAttributeCodeGet(this IApiService operations, string shoppingAttributeCode, string cultureCode = default(string))
            {
                // Blocking single lookup; no cancellation is possible through this overload.
                return operations.ApiNskV1ResourcesShoppingAttributesByShoppingAttributeCodeGetAsync(shoppingAttributeCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get shopping attribute
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='shoppingAttributeCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesShoppingAttributesByShoppingAttributeCodeGetAsync(this IApiService operations, string shoppingAttributeCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; ConfigureAwait(false) avoids deadlock when waited on
                // synchronously.
                using (var _result = await operations.ApiNskV1ResourcesShoppingAttributesByShoppingAttributeCodeGetWithHttpMessagesAsync(shoppingAttributeCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned as object before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR group collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SsrGroups
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesSsrGroupsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking SSR group collection call; paging values pass through as given.
                return operations.ApiNskV1ResourcesSsrGroupsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR group collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SsrGroups
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrGroupsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Keep the argument order; cultureCode/eTag and startIndex/itemCount share types.
                using (var _result = await operations.ApiNskV1ResourcesSsrGroupsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR group
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrGroupCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesSsrGroupsBySsrGroupCodeGet(this IApiService operations, string ssrGroupCode, string cultureCode = default(string))
            {
                // Blocking lookup of one SSR group.
                return operations.ApiNskV1ResourcesSsrGroupsBySsrGroupCodeGetAsync(ssrGroupCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR group
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrGroupCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrGroupsBySsrGroupCodeGetAsync(this IApiService operations, string ssrGroupCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; the context is not captured.
                using (var _result = await operations.ApiNskV1ResourcesSsrGroupsBySsrGroupCodeGetWithHttpMessagesAsync(ssrGroupCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR nest collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SsrNests
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesSsrNestsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking SSR nest collection call.
                return operations.ApiNskV1ResourcesSsrNestsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR nest collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SsrNests
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrNestsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same forwarding order and null headers as the other collection calls.
                using (var _result = await operations.ApiNskV1ResourcesSsrNestsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is taken before the response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR nest
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrNestCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesSsrNestsBySsrNestCodeGet(this IApiService operations, string ssrNestCode, string cultureCode = default(string))
            {
                // Blocking lookup of one SSR nest by code.
                return operations.ApiNskV1ResourcesSsrNestsBySsrNestCodeGetAsync(ssrNestCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR nest
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrNestCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrNestsBySsrNestCodeGetAsync(this IApiService operations, string ssrNestCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; ConfigureAwait(false) for the blocking overload.
                using (var _result = await operations.ApiNskV1ResourcesSsrNestsBySsrNestCodeGetWithHttpMessagesAsync(ssrNestCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR restriction result collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SsrRestrictionResults
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesSsrRestrictionResultsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking SSR restriction result collection call.
                return operations.ApiNskV1ResourcesSsrRestrictionResultsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR restriction result collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/SsrRestrictionResults
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrRestrictionResultsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Order of the five filters must match the WithHttpMessages signature.
                using (var _result = await operations.ApiNskV1ResourcesSsrRestrictionResultsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR restriction result
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrRestrictionResultCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesSsrRestrictionResultsBySsrRestrictionResultCodeGet(this IApiService operations, string ssrRestrictionResultCode, string cultureCode = default(string))
            {
                // Blocking single lookup; not cancellable.
                return operations.ApiNskV1ResourcesSsrRestrictionResultsBySsrRestrictionResultCodeGetAsync(ssrRestrictionResultCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR restriction result
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrRestrictionResultCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrRestrictionResultsBySsrRestrictionResultCodeGetAsync(this IApiService operations, string ssrRestrictionResultCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; the token is the only abort path.
                using (var _result = await operations.ApiNskV1ResourcesSsrRestrictionResultsBySsrRestrictionResultCodeGetWithHttpMessagesAsync(ssrRestrictionResultCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped body, returned before the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/Ssrs
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Active only flag.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Zero-based index of items to return.
            /// </param>
            /// <param name='itemCount'>
            /// Total number of items to return from the start index.
            /// </param>
            public static object ApiNskV1ResourcesSsrsGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // startIndex is zero-based and itemCount counts from it. For example, 20 and 10
                // ask for items 20 through 29. Both are forwarded unchecked.
                return operations.ApiNskV1ResourcesSsrsGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/Ssrs
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// Active only flag.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// Zero-based index of items to return.
            /// </param>
            /// <param name='itemCount'>
            /// Total number of items to return from the start index.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrsGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same five-argument order; ConfigureAwait(false) protects the blocking form.
                using (var _result = await operations.ApiNskV1ResourcesSsrsGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get SSR
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrCode'>
            /// SSR code.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            public static object ApiNskV1ResourcesSsrsBySsrCodeGet(this IApiService operations, string ssrCode, string cultureCode = default(string))
            {
                // Blocking lookup of one SSR by code.
                return operations.ApiNskV1ResourcesSsrsBySsrCodeGetAsync(ssrCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get SSR
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ssrCode'>
            /// SSR code.
            /// </param>
            /// <param name='cultureCode'>
            /// Culture code.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesSsrsBySsrCodeGetAsync(this IApiService operations, string ssrCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; the context is not captured.
                using (var _result = await operations.ApiNskV1ResourcesSsrsBySsrCodeGetWithHttpMessagesAsync(ssrCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned before the response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get standby priority collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/StandByPriorities
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesStandByPrioritiesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking standby priority collection call.
                return operations.ApiNskV1ResourcesStandByPrioritiesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get standby priority collection.
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/StandByPriorities
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesStandByPrioritiesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Keep the argument order; a swap of same-typed neighbours still compiles.
                using (var _result = await operations.ApiNskV1ResourcesStandByPrioritiesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is taken before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get standby priority.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='standByPriorityCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesStandByPrioritiesByStandByPriorityCodeGet(this IApiService operations, string standByPriorityCode, string cultureCode = default(string))
            {
                // Blocking lookup by standby priority code.
                return operations.ApiNskV1ResourcesStandByPrioritiesByStandByPriorityCodeGetAsync(standByPriorityCode, cultureCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get standby priority.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='standByPriorityCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesStandByPrioritiesByStandByPriorityCodeGetAsync(this IApiService operations, string standByPriorityCode, string cultureCode = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers; ConfigureAwait(false) for the blocking overload.
                using (var _result = await operations.ApiNskV1ResourcesStandByPrioritiesByStandByPriorityCodeGetWithHttpMessagesAsync(standByPriorityCode, cultureCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Untyped result, read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get station category collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/StationCategories
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            public static object ApiNskV1ResourcesStationCategoriesGet(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?))
            {
                // Blocking station category collection call; exceptions surface unwrapped.
                return operations.ApiNskV1ResourcesStationCategoriesGetAsync(activeOnly, cultureCode, eTag, startIndex, itemCount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get station category collection
            /// </summary>
            /// <remarks>
            /// Source: /dotrez_inventorynsk5/V1/Resources/StationCategories
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='activeOnly'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            /// <param name='eTag'>
            /// </param>
            /// <param name='startIndex'>
            /// </param>
            /// <param name='itemCount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<object> ApiNskV1ResourcesStationCategoriesGetAsync(this IApiService operations, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Five filters, null headers and the token, in signature order.
                using (var _result = await operations.ApiNskV1ResourcesStationCategoriesGetWithHttpMessagesAsync(activeOnly, cultureCode, eTag, startIndex, itemCount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before the using block disposes the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get station category
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stationCategoryCode'>
            /// </param>
            /// <param name='cultureCode'>
            /// </param>
            public static object ApiNskV1ResourcesStationCategoriesByStationCategoryCodeGet(this IApiService operations, string stationCategoryCode, string cultureCode = default(string))
            {
                // Blocks on the awaitable single-category lookup. Like the other blocking
                // wrappers, it takes no cancellation token.
                return operations.ApiNskV1ResourcesStationCategoriesByStationCategoryCodeGetAsync(stationCategoryCode, cultureCode).GetAwaiter().GetResult();
            }
    }
}
