/*
 * Base contract for the services that talk to the backend over HTTP. It builds request messages,
 * sends single, batched or per-verb requests, and checks connectivity and reachability. The verb
 * methods share one pattern: a URL, an optional payload object, and flags for session use,
 * omitting null properties and retrying after a session failure. Each wraps the
 * HttpResponseMessage in a Result. IsRunning is a settable flag that marks work in progress.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;

using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface INetworkService
    {
        HttpRequestMessage BuildGetRequest(string urlRequest, bool requiresToken, UriQueryCollection queryCollection = null);

        HttpRequestMessage BuildRequest(string url, UriQueryCollection queryCollection = null, HttpMethod httpMethod = null, bool excludeNullProperties = false, object payloadModel = null);

        /// <summary>
        /// requiresSession defaults to true and shouldRetryUponSessionFailure defaults to false. A
        /// call that passes only a URL therefore asks for a session and is not retried.
        /// </summary>
        Task<Result<HttpResponseMessage>> DeleteRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false);

        HttpClient GetHttpClient();

        Task<List<Result<HttpResponseMessage>>> GetMultipleRequest(List<string> urlList, bool requiresSession = true, List<ResourceEtag> etags = null);

        Task<Result<HttpResponseMessage>> GetRequest(string url, bool requiresSession = true, UriQueryCollection queryCollection = null, bool shouldRetryUponSessionFailure = false);

        bool HaveNetworkConnectivity();

        Task<bool> IsdotRezReachable();

        Task<Result<HttpResponseMessage>> PatchRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false);

        Task<Result<HttpResponseMessage>> PostRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false);

        Task<Result<HttpResponseMessage>> PutRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false);

        Task<List<Result<HttpResponseMessage>>> SendMultipleRequests(List<HttpRequestMessage> requests, bool sendAsynchronously = true);

        Task<Result<HttpResponseMessage>> ShouldProceedWithNetworkRequest();

        bool IsRunning { get; set; }
    }
}
