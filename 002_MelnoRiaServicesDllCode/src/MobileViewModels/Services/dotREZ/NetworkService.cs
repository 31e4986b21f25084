/*
 * Provides the shared HTTP layer that view models use to reach the server: it gates each call on
 * device connectivity and a session token, builds requests with subscription, Authorization and
 * cache headers plus a JSON body, and sends them through one shared HttpClient with a timeout
 * taken from app resources. The single-request path runs Get/Post/Put/Patch/DeleteRequest, then
 * CheckNetworkAndSessionState, then sendRequest, which calls a BuildRequest delegate so that it
 * can rebuild the request for one retry after a session-expiry status. The batch path runs
 * GetMultipleRequest, then BuildGetRequest for each url, then SendMultipleRequests. The
 * TokenManager, DatabaseManager, BookingManager and UserManager singletons and the
 * Application.Current.Resources dictionary hold the state these steps share. ValidateResponse,
 * GetFirstError and TryGetAllErrors then turn the returned HttpResponseMessage into Result objects
 * for callers.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    /// <summary>
    /// Abstract base that concrete services derive from; nearly every member is virtual or
    /// protected, so a subclass can swap the client, the connectivity checks, the header rules or
    /// the error mapping without touching the send logic.
    /// </summary>
    public abstract class NetworkService : INetworkService
    {
        /// <summary>
        /// Determines whether the NetworkServices is sending or receiving data
        /// </summary>
        /// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
        private bool _isRunning;
        /// <summary>
        /// Null until UseDotRezReachable is first read, then holds the parsed flag for the life of
        /// this instance.
        /// </summary>
        private bool? _useDotRezReachable;

        /// <summary>
        /// Among the members shown here, only ValidateResponse writes this, setting it to false
        /// when a successful response has no content; the setter returns early when the value is
        /// unchanged.
        /// </summary>
        public virtual bool IsRunning
        {
            get => _isRunning;
            set
            {
                if (_isRunning == value)
                {
                    return;
                }
                _ = _isRunning;
                _isRunning = value;
            }
        }

        /// <summary>
        /// Reads the "UseDotRezReachable" app resource lazily and caches it in _useDotRezReachable,
        /// so a resource changed later is not seen by this instance. A missing key, a value that is
        /// not a string, or text that bool.TryParse rejects all yield false; for example "True"
        /// gives true and "yes" gives false.
        /// </summary>
        protected virtual bool UseDotRezReachable
        {
            get
            {
                if (_useDotRezReachable.HasValue)
                {
                    return _useDotRezReachable.Value;
                }
                var shouldForce = false;
                if (Xamarin.Forms.Application.Current.Resources.ContainsKey("UseDotRezReachable"))
                {
                    // The && shouldForce keeps a successfully parsed "false" as false, and a
                    // failed parse also leaves false because TryParse sets the out value to false.
                    shouldForce = bool.TryParse(Xamarin.Forms.Application.Current.Resources?["UseDotRezReachable"] as string, out shouldForce) && shouldForce;
                }
                _useDotRezReachable = shouldForce;
                return shouldForce;
            }
        }

        /// <summary>
        /// Determines whether this instance has network connectivity.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has network connectivity; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool HaveNetworkConnectivity()
        {
            //db9.1 --moved network check to go helper so that we can use for go_network and GDS requests
            return GoHelper.CheckInternetConnection();
        }

        /// <summary>
        /// Completes with true without doing any work, so the server-down branch of
        /// ShouldProceedWithNetworkRequest is taken only when a subclass override returns false.
        /// </summary>
        public virtual async Task<bool> IsdotRezReachable()
        {
            return true;
        }

        /// <summary>
        /// Every send in this class goes through this method, so overriding it changes the
        /// transport for the single, batch and retry paths alike.
        /// </summary>
        public virtual HttpClient GetHttpClient()
        {
            return SharedHTTPClient.Instance.HttpClient;
        }

        /// <summary>
        /// Two-stage gate: device connectivity is checked first, then IsdotRezReachable. Each
        /// failure is returned with IsNetworkProblem set and error texts from AppResources, which
        /// lets ValidateResponse short-circuit on it. The success result carries no ResponseObject,
        /// so callers must test only DidSucceed.
        /// </summary>
        public virtual async Task<Result<HttpResponseMessage>> ShouldProceedWithNetworkRequest()
        {
            //traffic light
            //network down, send appropriate message, log and get out
            if (!HaveNetworkConnectivity())
            {
                return new Result<HttpResponseMessage>()
                {
                    DidSucceed = false,
                    IsNetworkProblem = true,
                    ErrorCode = AppResources.NetworkConnectivityErrorCode,
                    ErrorMessage = AppResources.ThereIsNoActiveNetwork,
                    Severity = AppResources.Error
                };
            }

            //network is there, but our servers are down, send message, log and get out
            var reachable = await IsdotRezReachable();
            if (!reachable)
            {
                return new Result<HttpResponseMessage>()
                {
                    DidSucceed = false,
                    IsNetworkProblem = true,
                    ErrorCode = AppResources.ServerIsDownErrorCode,
                    ErrorMessage = AppResources.AppCannotConnectToTheServer,
                    Severity = AppResources.Error
                };
            }

            //none of the negative situations, so the request can be built happily
            return new Result<HttpResponseMessage>() { DidSucceed = true };
        }

        /// <summary>
        /// Builds a request without sending it; sendRequest calls it through a delegate, once for
        /// the first attempt and again for a retry. A null or empty url returns null, and
        /// sendRequest's general catch then turns that into its network-error result when it reads
        /// request.Method.
        /// </summary>
        public virtual HttpRequestMessage BuildRequest(string url, UriQueryCollection queryCollection = null,
            HttpMethod httpMethod = null, bool excludeNullProperties = false, object payloadModel = null)
        {
            //if we don't have a base url, then we're doomed before we start
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            // When a queryCollection is given, setting Query replaces any query string already
            // present in url rather than merging with it.
            var uriBuilder = new UriBuilder(url);
            if (queryCollection != null)
            {
                uriBuilder.Query = queryCollection.GenerateQueryString();
            }
            // A null httpMethod means GET.
            var request = new HttpRequestMessage(httpMethod ?? HttpMethod.Get, uriBuilder.Uri);
            //if we're supposed to be seeing a PATCH message, then we set up the headers a little differently
            if (!string.IsNullOrEmpty(httpMethod?.Method) && httpMethod.Method.Equals("PATCH", StringComparison.OrdinalIgnoreCase))
            {
                //we set the method to POST, which is what we expect on the server for a PATCH
                request.Method = HttpMethod.Post;
                //we stick the patch method on the header in order to preserve the method
                if (!request.Headers.Contains("X-HTTP-Method-Override"))
                {
                    request.Headers.Add("X-HTTP-Method-Override", "PATCH");
                }
            }

            // The subscription header is added before the token header; both take their values
            // from shared state rather than from the arguments.
            AddAzureSubscriptionHeader(request);

            //Send ETag for all resources request.
            if (url == Urls.ResourceUrl)
            {
                // An ETag is attached only when url is exactly equal to Urls.ResourceUrl.
                // TryAddWithoutValidation stores the cached ETag as is, without the typed-header
                // format check that Add would apply.
                var resourcesCache = DatabaseManager.Instance.GetResourcesCache();
                if (resourcesCache?.ETag != null)
                {
                    _ = request.Headers.TryAddWithoutValidation("If-None-Match", resourcesCache.ETag);
                }
            }

            if (payloadModel != null)
            {
                // With excludeNullProperties, a model {A=1, B=null} serializes as {"A":1}; without
                // it, as {"A":1,"B":null}. This test reads httpMethod rather than request.Method,
                // so it still sees PATCH after the method was switched to POST, and PATCH bodies
                // get camelCase names: a property FirstName becomes "firstName".
                var settings = new JsonSerializerSettings
                { NullValueHandling = excludeNullProperties ? NullValueHandling.Ignore : NullValueHandling.Include };
                if (httpMethod != null && httpMethod.Method.Equals("PATCH", StringComparison.OrdinalIgnoreCase))
                {
                    settings.ContractResolver = new CamelCasePropertyNamesContractResolver();
                }

                request.Content = new StringContent(JsonConvert.SerializeObject(payloadModel, settings),
                    System.Text.Encoding.UTF8, "application/json");
            }

            // Runs last and leaves alone any Authorization header already present; with no current
            // token, no header is added.
            AddTokenHeader(request);

            return request;
        }


        /// <summary>
        /// Sends multiple requests asynchronously for the giving list of databasename/urls. Retrieves the fresh resource if ETag is sent as part of the request.
        /// </summary>
        /// <param name="urlList">The url list.</param>
        /// <param name="requiresSession">if set to <c>true</c> [requires session].</param>
        /// <param name="etags">A list of ETags sent only for the time being, exclusively for resources.</param>
        /// <returns></returns>
        public virtual async Task<List<Result<HttpResponseMessage>>> GetMultipleRequest(List<string> urlList, bool requiresSession = true, List<ResourceEtag> etags = null)
        {
            // With requiresSession, a token is created only when none exists; an existing token is
            // used without being checked again here. If creation fails, the caller gets a single
            // failed entry with an empty response, whatever the length of urlList.
            if (requiresSession)
            {
                if (string.IsNullOrEmpty(TokenManager.Instance.Token?.Token))
                {
                    var sessionResult = await TokenManager.Instance.CreateNewToken();
                    if (!sessionResult.DidSucceed)
                    {
                        var response = new HttpResponseMessage();
                        return
                            new List<Result<HttpResponseMessage>>
                            {
                                new Result<HttpResponseMessage>{
                                    ResponseObject = response,  DidSucceed = false } };
                    }
                }
            }
            var requests = new List<HttpRequestMessage>();

            // Read once for the whole batch; when the key is absent, no CultureCode parameter is
            // added.
            var cultureCode = Xamarin.Forms.Application.Current.Resources.ContainsKey("DefaultCultureCode")
                ? (string)Xamarin.Forms.Application.Current.Resources["DefaultCultureCode"]
                : null;

            foreach (var urlRequest in urlList)
            {
                UriQueryCollection queryCollection = null;
                // These resource urls get ActiveOnly=true. This list includes ResourceTimeZones,
                // which BuildGetRequest's list does not, and omits ResourceSuffixes and
                // ResourcePaymentMethods, which BuildGetRequest's list includes.
                if (new List<string>
                {
                    Urls.ResourceStations, Urls.ResourceMarkets, Urls.ResourceCountries, Urls.ResourceFees,
                    Urls.ResourceCities, Urls.ResourceTimeZones, Urls.ResourcePassengerTypes, Urls.ResourceTitles,
                    Urls.ResourceSsrGroups
                }.Contains(urlRequest))
                {
                    queryCollection = new UriQueryCollection
                    {
                        {
                            "ActiveOnly",
                            true
                        }
                    };

                    // Sends the culture code to get languages other than English.
                    if (cultureCode != null)
                    {
                        queryCollection.Add("CultureCode", cultureCode);
                    }
                }

                // The url is matched against ResourceEtag.Name ignoring case, and LastOrDefault
                // makes the last matching entry win when names repeat. The value goes out as an
                // "ETag" query parameter, not as a header.
                var eTag = etags?.LastOrDefault(tag => tag.Name.Equals(urlRequest, StringComparison.OrdinalIgnoreCase));
                if (eTag != null)
                {
                    var etagValue = eTag.Etag;
                    if (queryCollection == null)
                    {
                        queryCollection = new UriQueryCollection();
                    }
                    queryCollection.Add("ETag", etagValue);
                }

                // requiresSession decides whether BuildGetRequest adds the current token as the
                // Authorization header.
                var request = BuildGetRequest(urlRequest, requiresSession, queryCollection);
                requests.Add(request);
            }

            // The returned list is in the same order as urlList, because requests and then
            // responses keep the order of insertion.
            return await SendMultipleRequests(requests);
        }

        /// <summary>
        /// Sends the multiple requests asynchronously or synchronously
        /// </summary>
        /// <param name="requests">The requests.</param>
        /// <param name="sendAsynchronously"></param>
        /// <returns></returns>
        public virtual async Task<List<Result<HttpResponseMessage>>> SendMultipleRequests(List<HttpRequestMessage> requests, bool sendAsynchronously = true)
        {
            // A null or empty list still produces a list holding one failed result, never an empty
            // list.
            if (requests == null || !requests.Any())
            {
                return new List<Result<HttpResponseMessage>>{new Result<HttpResponseMessage>{ ResponseObject = null, DidSucceed = false }};
            }

            // The connectivity gate runs once for the whole batch; on failure its single result is
            // returned in place of one result per request.
            var networkStatus = await ShouldProceedWithNetworkRequest();

            if (!networkStatus.DidSucceed)
            {
                return new List<Result<HttpResponseMessage>> { networkStatus };
            }

            // One shared client instance serves all of the concurrent sends below.
            var client = GetHttpClient();

            var responses = new List<HttpResponseMessage>();
            try
            {
                if (sendAsynchronously)
                {
                    var tasks = new List<Task<HttpResponseMessage>>();

                    foreach (var request in requests)
                    {
                        // Each send runs on the thread pool and catches its own exception,
                        // reporting it and yielding null, so one failed request neither faults the
                        // batch nor drops its slot.
                        var task = Task.Run(async () =>
                        {
                            try
                            {
                                return await client.SendAsync(request);
                            }
                            catch (Exception e)
                            {
                                GoAppCenter.Instance.SendException(e);
                                return null;
                            }
                        });
                        tasks.Add(task);
                    }

                    // Every task ends normally because of the inner catch, so WhenAll completes
                    // and reading Result below does not block or throw.
                    await Task.WhenAll(tasks);

                    // Results stay in request order; a request that threw leaves a null response
                    // at its index.
                    responses = tasks.Select(r => r.Result).ToList();
                }
                else
                {
                    // Sequential mode sends one request after another and keeps the same
                    // null-for-failure placement, so both modes return lists of the same shape.
                    foreach (var request in requests)
                    {
                        try
                        {
                            var response = await client.SendAsync(request);
                            responses.Add(response);

                        }
                        catch (Exception e)
                        {
                            GoAppCenter.Instance.SendException(e);
                            responses.Add(null);
                        }
                    }
                }

                // Every entry is marked DidSucceed = true, even when ResponseObject is null or
                // holds an error status, so callers must inspect ResponseObject and its status
                // code themselves.
                var result = new List<Result<HttpResponseMessage>>();
                foreach (var response in responses)
                {

                    var item = new Result<HttpResponseMessage>
                    {
                        ResponseObject = response,
                        DidSucceed = true
                    };

                    result.Add(item);
                }

                return result;
            }
            catch (Exception e)
            {
                // Any failure outside the per-request catches discards all partial responses and
                // returns a single failed entry.
                GoAppCenter.Instance.SendException(e);
                return (new List<Result<HttpResponseMessage>>{new Result<HttpResponseMessage>()
                            {
                                ResponseObject = null,
                                DidSucceed = false
                            }
                            });
            }
        }

        /// <summary>
        /// Batch counterpart of BuildRequest: always GET, no body, no PATCH handling and no
        /// resource-url ETag rule. It adds Authorization only when requiresToken is true, and it
        /// adds the subscription header last.
        /// </summary>
        public virtual HttpRequestMessage BuildGetRequest(string urlRequest, bool requiresToken, UriQueryCollection queryCollection = null)
        {
            var uriBuilder = new UriBuilder(urlRequest);
            if (queryCollection != null)
            {
                uriBuilder.Query = queryCollection.GenerateQueryString();
            }

            var request = new HttpRequestMessage(HttpMethod.Get, uriBuilder.Uri);

            #region isInExTime Check

            // The cache is read for every url, even though only the resource urls below use it.
            var resourcesCache = DatabaseManager.Instance.GetResourcesCache();

            if (new List<string>
            {
                Urls.ResourceCities, Urls.ResourceCountries, Urls.ResourceFees, Urls.ResourceSuffixes,
                Urls.ResourceMarkets, Urls.ResourcePassengerTypes, Urls.ResourceStations, Urls.ResourceTitles, Urls.ResourceSsrGroups, Urls.ResourcePaymentMethods
            }.Contains(urlRequest))
            {
                //there are EX parameters we should attempt to use
                if (resourcesCache != null)
                {
                    // The cached resources count as fresh for two hours after their Date. Example:
                    // cached at 10:00 UTC, a call at 11:30 sends no header, while a call at 12:30
                    // sends If-None-Match with the cached ETag. The comparison treats Date as UTC.
                    var isInExTime = resourcesCache.Date.AddHours(2) > DateTime.UtcNow;

                    if (!isInExTime)
                    {
                        //we have an expired item, so we need to send the extime to the server to retrieve data
                        _ = request.Headers.TryAddWithoutValidation("If-None-Match", resourcesCache.ETag);
                    }
                }
            }

            #endregion


            if (requiresToken)
            {
                if (!string.IsNullOrEmpty(TokenManager.Instance.Token?.Token))
                {
                    // The token goes into Authorization as the bare token string, without a scheme
                    // prefix such as "Bearer".
                    request.Headers.Add("Authorization", TokenManager.Instance.Token.Token);
                }
            }

            // Unlike BuildRequest, no token is created or refreshed here; a missing token just
            // leaves the header out.
            AddAzureSubscriptionHeader(request);

            return request;
        }

        #region Send request functions

        //if server is down, check reachabledotrez, if it's not reachable, then dont call the endpoint that alerts us of a server down and preload queue, else continue with the json content save
        //if evrything passed, check sending a session or payload model
        //if sendsession add the session telemetry 
        //if sendpayload model then set the content to a string content with the payload model as json

        public virtual async Task<Result<HttpResponseMessage>> DeleteRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false)
        {
            // Gates on connectivity and, when requiresSession is true, on a usable session token
            // before anything is built.
            var result = await CheckNetworkAndSessionState(requiresSession);

            if (!result.DidSucceed)
            {
                return result;
            }

            // A local function rather than a built request, because an HttpRequestMessage cannot
            // be sent twice; sendRequest calls it again to build a fresh request for its retry.
            HttpRequestMessage RequestFunc() => BuildRequest(url, null, HttpMethod.Delete, excludeNullProperties, payloadModel);

            // requiresSession is passed into sendRequest's skipNetworkCheck parameter, so
            // sendRequest repeats the connectivity gate only when requiresSession is false. The
            // same holds for every verb method below.
            return await sendRequest(RequestFunc, requiresSession, shouldRetryUponSessionFailure);
        }

        /// <summary>
        /// Here the fourth BuildRequest argument, excludeNullProperties, receives requiresSession;
        /// since the payload is null it has no effect on the request.
        /// </summary>
        public virtual async Task<Result<HttpResponseMessage>> GetRequest(string url, bool requiresSession = true, UriQueryCollection queryCollection = null, bool shouldRetryUponSessionFailure = false)
        {
            var result = await CheckNetworkAndSessionState(requiresSession);

            if (!result.DidSucceed)
            {
                return result;
            }

            //    no need to post a payload for a GET request
            //    we don't need to worry about an exclude null properties test for a GET request

            //we've got connectivity, so do the work of preparing the headers and content
            HttpRequestMessage RequestFunc() => BuildRequest(url, queryCollection, HttpMethod.Get, requiresSession, null);

            return await sendRequest(RequestFunc, requiresSession, shouldRetryUponSessionFailure);
        }

        /// <summary>
        /// Sends payloadModel as a JSON body; with no payload, sendRequest supplies "{}" so the
        /// POST still carries JSON content.
        /// </summary>
        public virtual async Task<Result<HttpResponseMessage>> PostRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false)
        {
            var result = await CheckNetworkAndSessionState(requiresSession);

            if (!result.DidSucceed)
            {
                return result;
            }

            //we've got connectivity, so do the work of preparing the headers and content
            HttpRequestMessage RequestFunc() => BuildRequest(url, null, HttpMethod.Post, excludeNullProperties, payloadModel);

            return await sendRequest(RequestFunc, requiresSession, shouldRetryUponSessionFailure);
        }

        /// <summary>
        /// Same flow as PostRequest with the PUT verb.
        /// </summary>
        public virtual async Task<Result<HttpResponseMessage>> PutRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false)
        {
            var result = await CheckNetworkAndSessionState(requiresSession);

            if (!result.DidSucceed)
            {
                return result;
            }

            //we've got connectivity, so do the work of preparing the headers and content
            HttpRequestMessage RequestFunc() => BuildRequest(url, null, HttpMethod.Put, excludeNullProperties, payloadModel);

            return await sendRequest(RequestFunc, requiresSession, shouldRetryUponSessionFailure);
        }

        /// <summary>
        /// The custom "PATCH" method makes BuildRequest send a POST carrying
        /// X-HTTP-Method-Override: PATCH and a camelCase JSON body.
        /// </summary>
        public virtual async Task<Result<HttpResponseMessage>> PatchRequest(string url, bool requiresSession = true, object payloadModel = null, bool excludeNullProperties = false, bool shouldRetryUponSessionFailure = false)
        {
            var result = await CheckNetworkAndSessionState(requiresSession);

            if (!result.DidSucceed)
            {
                return result;
            }

            //we've got connectivity, so do the work of preparing the headers and content
            HttpRequestMessage RequestFunc() => BuildRequest(url, null, new HttpMethod("PATCH"), excludeNullProperties, payloadModel);

            return await sendRequest(RequestFunc, requiresSession, shouldRetryUponSessionFailure);
        }

        #endregion

        #region Helpers
        
        /// <summary>
        /// Returns the runtime type name, so a subclass reports its own name rather than
        /// NetworkService.
        /// </summary>
        private string getClassName()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Builds and sends one request under the RequestTimeout limit, records the server time,
        /// and on a status listed in Constants.HttpResponseCodesRetrySession renews the token and
        /// optionally retries once. Any exception becomes a failed result with IsNetworkProblem
        /// set, so callers never see a throw from the send itself.
        /// </summary>
        private async Task<Result<HttpResponseMessage>> sendRequest(Func<HttpRequestMessage> requestFunc, bool skipNetworkCheck = false, bool shouldRetryUponSessionFailure = false)
        {
            if (!skipNetworkCheck)
            {
                var result = await ShouldProceedWithNetworkRequest();
                if (!result.DidSucceed)
                {
                    return result;
                }
            }

            var client = GetHttpClient();

            // Built outside the try, so an exception thrown inside requestFunc goes to the caller
            // instead of being turned into a Result.
            var request = requestFunc();

            try
            {
                var cancelSource = new CancellationTokenSource();
                var cancelToken = cancelSource.Token;

                // HttpMethod equality compares method names, so this covers POST, PUT, tunnelled
                // PATCH and DELETE. A body-less DELETE gets empty JSON-typed content, and the
                // other verbs get "{}".
                if (request.Method != HttpMethod.Get && request.Content == null)
                {
                    request.Content = new StringContent(request.Method == HttpMethod.Delete ? string.Empty : "{}", Encoding.UTF8, "application/json");
                }

                // RequestTimeout must be a string resource holding milliseconds, because
                // CancelAfter(int) takes milliseconds; for example "30000" allows 30 seconds. A
                // missing or non-numeric value throws, and the general catch below turns that into
                // a network-error result.
                var timeDelay = int.Parse((string) Xamarin.Forms.Application.Current.Resources["RequestTimeout"]);

                // When the timeout fires, SendAsync throws a cancellation exception, which the
                // general catch reports as a network problem.
                cancelSource.CancelAfter(timeDelay);

                var response = await client.SendAsync(request,HttpCompletionOption.ResponseContentRead,cancelToken);
                
                // Set to the device clock first so a stored value exists even when the response
                // has no Date header; the server's Date header, when present, then replaces it.
                BookingManager.Instance.ServerInfo.ServerTimeUtc = DateTime.UtcNow;
                if (response.Headers.TryGetValues("Date", out var dateValues))
                {
                    string value = dateValues.FirstOrDefault();
                    // DateTimeOffset.Parse reads the header's RFC 1123 form including its GMT
                    // zone, and UtcDateTime normalises the result to UTC.
                    BookingManager.Instance.ServerInfo.ServerTimeUtc = string.IsNullOrEmpty(value) ? DateTime.UtcNow : DateTimeOffset.Parse(value).UtcDateTime;
                }

                // A status listed in HttpResponseCodesRetrySession triggers a new token whether or
                // not a retry follows.
                if (response != null && Constants.HttpResponseCodesRetrySession.Contains((int)response.StatusCode))
                {
                    await TokenManager.Instance.CreateNewToken();
                    // Fix for the race condition - whereby token expires while the request is made
                    if (shouldRetryUponSessionFailure)
                    {
                        // The delegate builds a fresh request. Authorization is then removed and
                        // added again so the retry carries the token that CreateNewToken just
                        // stored, even if requestFunc added an older value.
                        request = requestFunc();
                        request.Headers.Remove("Authorization");
                        AddTokenHeader(request);
                        // This single retry is sent without the cancellation token, so the
                        // RequestTimeout limit does not bound it.
                        var retryResponse = await client.SendAsync(request);

                        // A second session-expiry status ends the attempts; there is at most one
                        // retry.
                        if (retryResponse != null && Constants.HttpResponseCodesRetrySession.Contains((int)retryResponse.StatusCode))
                            return handleTokenExpirationOrFailure();

                        return new Result<HttpResponseMessage>{ResponseObject = retryResponse, DidSucceed = true};
                    }
                    return handleTokenExpirationOrFailure();
                }
                return new Result<HttpResponseMessage>{ResponseObject = response, DidSucceed = true};
    }
            catch (WebException webException)
            {
                GoAppCenter.Instance.SendException(webException);

                if (request?.Content != null)
                {
                    // The body is read into a string that is then discarded.
                    await request.Content.ReadAsStringAsync();
                }

                //a web exception of any status, listed here or not, is reported as a network problem
                if (!(webException.Status == WebExceptionStatus.ConnectFailure || 
                      webException.Status == WebExceptionStatus.MessageLengthLimitExceeded ||
                      webException.Status == WebExceptionStatus.Pending ||
                      webException.Status == WebExceptionStatus.RequestCanceled ||
                      webException.Status == WebExceptionStatus.Success ||
                      webException.Status == WebExceptionStatus.SendFailure ||
                      webException.Status == WebExceptionStatus.UnknownError))
              return new Result<HttpResponseMessage> {ResponseObject = new HttpResponseMessage(), DidSucceed = false, IsNetworkProblem = true, ErrorCode = "Network Connectivity", ErrorMessage = AppResources.ProblemCommunicatingWithServer };

            return  new Result<HttpResponseMessage>
                    {
                        ResponseObject = new HttpResponseMessage(), 
                        DidSucceed = false, 
                        IsNetworkProblem = true, 
                        ErrorCode = "Network Connectivity", 
                        ErrorMessage = AppResources.ProblemCommunicatingWithServer
                    };
             }
	        catch (Exception exception)
            {
                // Any other exception, including timeouts and the failures above, is reported and
                // mapped to the same shape as the WebException branch, with a literal message in
                // place of an AppResources text.
                GoAppCenter.Instance.SendException(exception);

                if (request?.Content != null)
                {
                    await request.Content.ReadAsStringAsync();
                }

                return new Result<HttpResponseMessage>
                {
                    ResponseObject = new HttpResponseMessage(),
                    DidSucceed = false,
                    IsNetworkProblem =  true,
                    ErrorCode = "Network Connectivity",
                    ErrorMessage = "There was a problem communicating with our servers. Please try again"
                };
            }
        }

        /// <summary>
        /// Called once the token is judged unusable. It starts a re-login without awaiting it,
        /// clears data and UI state at once, and returns a session-expired result. Because
        /// IsNetworkProblem is set on that result, ValidateResponse short-circuits on it.
        /// </summary>
        private Result<HttpResponseMessage> handleTokenExpirationOrFailure()
        {
            // Attempt Login of this session

            // Do not await this as we want the actual response of the original request
            UserManager.Instance.LoginUser(null).Forget();

            // Offline/ signout
            HandleDataAndUIOnTokenExpirationOrFailure();

            return new Result<HttpResponseMessage>
            {
                ResponseObject = new HttpResponseMessage(),
                IsNetworkProblem = true,
                ErrorCode = AppResources.SessionExpiredErrorCode,
                ErrorMessage = AppResources.SessionHasExpired,
                DidSucceed = false,
                Severity = AppResources.Error
            };
        }

        /// <summary>
        /// Resolves the token handler through Xamarin.Forms DependencyService and runs the data
        /// cleanup before the UI update.
        /// </summary>
        public virtual void HandleDataAndUIOnTokenExpirationOrFailure()
        {
            var tokenHandlerService = DependencyService.Get<ITokenHandlerService>();
            tokenHandlerService.HandleDataOnTokenExpiration();
            tokenHandlerService.HandleUIOnTokenExpiration();
        }

        /// <summary>
        /// Maps an error response body to a single Result. A JSON body with ErrorList yields its
        /// first entry, and a non-empty Exception.Message replaces ErrorMessage. A JSON body
        /// without ErrorList yields a bare failed Result. An empty ErrorList makes FirstOrDefault
        /// return null, which ends in the inner catch. Unparsable JSON and null content both fall
        /// back to getNetworkError.
        /// </summary>
        protected virtual async Task<Result> GetFirstError(HttpResponseMessage response)
        {
            try
            {
                if (response.Content != null)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    try
                    {
                        var errors = JObject.Parse(json).ToObject<Errors>();
                        var result = new Result();
                        if (errors?.ErrorList != null)
                        {
                            result = errors.ErrorList.FirstOrDefault();
                            if (!string.IsNullOrEmpty(result.Exception?.Message))
                            {
                                result.ErrorMessage = result.Exception.Message;
                            }
                        }

                        result.DidSucceed = false;

                        return result;
                    }
                    catch (Exception exception)
                    {
                        GoAppCenter.Instance.SendException(exception);
                        return getNetworkError(response);
                    }
                }
                return getNetworkError(response);
            }
            catch (Exception exception)
            {
                // Reached when response itself is null or reading the body throws; the result then
                // carries the generic network-issue code and message.
                GoAppCenter.Instance.SendException(exception);
                return new Result
                {
                    DidSucceed = false,
                    ErrorCode = AppResources.NetworkIssueErrorCode,
                    ErrorMessage = AppResources.NetworkIssueMessage
                };
            }
        }

        /// <summary>
        /// Returns the whole ErrorList from the body, or null when the content is absent, the JSON
        /// cannot be parsed, or it holds no Errors object. A null Errors object causes a throw on
        /// .ErrorList, which the inner catch turns into null.
        /// </summary>
        protected virtual async Task<List<Result>> TryGetAllErrors(HttpResponseMessage response)
        {
            try
            {
                if (response.Content != null)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    try
                    {
                        var errors = JObject.Parse(json).ToObject<Errors>().ErrorList;
                        return errors;
                    }
                    catch (Exception exception)
                    {
                        GoAppCenter.Instance.SendException(exception);
                        return null;
                    }
                }
                return null;
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
                return null;
            }

        }

        /// <summary>
        /// Flattens the errors of every response in order, skipping responses that give null or
        /// none; the result is never null but may be empty. A null responses list throws in the
        /// foreach.
        /// </summary>
        protected virtual async Task<List<Result>> TryGetAllErrors(List<HttpResponseMessage> responses)
        {
            var errors = new List<Result>();
            foreach (var response in responses)
            {
                var responseErrors = await TryGetAllErrors(response);
                if (responseErrors != null && responseErrors.Any())
                {
                    errors.AddRange(responseErrors);
                }
            }

            return errors;
        }

        /// <summary>
        /// ErrorCode is the enum name of the status, for example "NotFound" for 404 or
        /// "InternalServerError" for 500, and ErrorMessage is the server's reason phrase.
        /// </summary>
        private Result getNetworkError(HttpResponseMessage response)
        {
            return new Result
            {
                DidSucceed = false,
                ErrorCode = response.StatusCode.ToString(),
                ErrorMessage = response.ReasonPhrase
            };
        }

        /// <summary>
        /// Checks the state of the network and session.
        /// </summary>
        /// <param name="requiresSession">if set to <c>true</c> [requires session].</param>
        /// <returns></returns>
        protected virtual async Task<Result<HttpResponseMessage>> CheckNetworkAndSessionState(bool requiresSession)
        {
            // The connectivity gate always runs first; the session check runs only after it
            // passes.
            var result = await ShouldProceedWithNetworkRequest();

            if (!result.DidSucceed)
            {
                return result;
            }

            if (requiresSession)
            {
                var sessionResult = await CheckSessionState();
                if (!sessionResult.DidSucceed)
                {
                    return sessionResult;
                }
            }
            // The success result carries no ResponseObject; only DidSucceed is meaningful.
            return new Result<HttpResponseMessage>
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// Accepts any non-empty current token without contacting the server. Otherwise it asks
        /// TokenManager for a new token and judges the outcome by whether a token now exists, not
        /// only by the result of CreateNewToken.
        /// </summary>
        protected virtual async Task<Result<HttpResponseMessage>> CheckSessionState()
        {
            //only hit the api when the token has expired or doesn't exist -- DB9.1
            if (!string.IsNullOrEmpty(TokenManager.Instance.Token?.Token))
            {
                return new Result<HttpResponseMessage>
                {
                    DidSucceed = true
                };
            }

            var tokenResult = await TokenManager.Instance.CreateNewToken();
            //the token manager verifies the session, or creates a new one
            //if the session is still valid, it will be returned, otherwise, if will try to create a new one
            //and if that fails, then it returns an empty string object TokenManager.Instance.Token=""

            if (!string.IsNullOrEmpty(TokenManager.Instance.Token?.Token))
            {
                return new Result<HttpResponseMessage>
                {
                    DidSucceed = true
                };
            }
            else
            {
                // Creation failed outright, so the result is flagged as a network problem with the
                // session-creation message.
                if (!tokenResult.DidSucceed)
                {
                    return new Result<HttpResponseMessage>
                    {
                        ResponseObject = null,
                        DidSucceed = false,
                        IsNetworkProblem = true,
                        ErrorCode = AppResources.NetworkConnectivityErrorCode,
                        ErrorMessage = AppResources.SessionCreationFailed
                    };
                }
                else if (tokenResult.DidSucceed)
                {
                    // Creation reported success but left no token; this result leaves
                    // IsNetworkProblem unset.
                    if (string.IsNullOrEmpty(TokenManager.Instance.Token?.Token))
                    {
                        return new Result<HttpResponseMessage>
                        {
                            ResponseObject = null,
                            DidSucceed = false,
                            ErrorCode = AppResources.InvalidResultErrorCode,
                            ErrorMessage = AppResources.NoSessionToken
                        };
                    }
                }
                return new Result<HttpResponseMessage>
                {
                    ResponseObject = null,
                    DidSucceed = false,
                    IsNetworkProblem = true,
                    ErrorCode = AppResources.NetworkConnectivityErrorCode,
                    ErrorMessage = AppResources.ProblemCommunicatingWithServers
                };
            }
        }

        /// <summary>
        /// Adds the bare token as Authorization only when a token exists and the header is not
        /// already present, which keeps the header from being added twice when sendRequest prepares
        /// its retry.
        /// </summary>
        protected virtual void AddTokenHeader(HttpRequestMessage request)
        {
             TokenModel tokenModel = TokenManager.Instance.Token;
            // Check to see if we have an active session token
            if (!string.IsNullOrEmpty(tokenModel?.Token)
                && !request.Headers.Contains("Authorization"))
            {
                request.Headers.Add("Authorization", tokenModel.Token);
            }
        }


        protected virtual void AddAzureSubscriptionHeader(HttpRequestMessage request)
        {
            // Both the header name and its value come from app resources and are cast to string.
            string key = (string)Xamarin.Forms.Application.Current.Resources["GatewaySubscriptionKeyRelease"];
            string subscriptionValue = (string)Xamarin.Forms.Application.Current.Resources["GatewaySubscriptionValueRelease"];

            // The header is added only when both resources are non-empty; otherwise the request
            // goes out without it.
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(subscriptionValue))
            {
                request.Headers.Add(key, subscriptionValue);
            }
        }

        /// <summary>
        /// Turns a sender result into a final Result in a fixed order. First, a network problem
        /// from the gate, a caught exception or session expiry is returned as failed. Next, a
        /// non-success status is mapped through GetFirstError. Then a null body is rejected unless
        /// the status is 204 or allowEmpty is set. Anything left succeeds and carries the
        /// HttpResponseMessage.
        /// </summary>
        protected virtual async Task<Result> ValidateResponse(Result<HttpResponseMessage> response, bool allowEmpty = false)
        {
            var result = response?.ResponseObject;

            if (response.IsNetworkProblem)
            {
                // Forces the failed state before conversion, so the caller always sees DidSucceed
                // false here.
                response.DidSucceed = false;
                return response.ToResult();
            }

            //check for success
            if (!response.ResponseObject.IsSuccessStatusCode)
            {
                //did not succeed because the result was an error
                Result error = await GetFirstError(response.ResponseObject);

                // For 404, the server's error code and message are replaced by the status name
                // "NotFound" in both fields, while the exception, error type and original message
                // still come from the parsed body.
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { 
                        DidSucceed = false, 
                        IsNetworkProblem = error.IsNetworkProblem, 
                        ErrorCode = response.ResponseObject.StatusCode.ToString(), 
                        ErrorMessage = response.ResponseObject.StatusCode.ToString(),
                        Exception = error.Exception,
                        ErrorType = error.ErrorType,
                        OriginalMessage = error.OriginalMessage
                    };
                }
                return new Result
                {
                    DidSucceed = false, 
                    IsNetworkProblem = error.IsNetworkProblem, 
                    ErrorCode = error.ErrorCode, 
                    ErrorMessage = error.ErrorMessage,
                    Exception = error.Exception,
                    ErrorType = error.ErrorType,
                    OriginalMessage = error.OriginalMessage
                };
            }

            //there is already a check in an extension method for response.Content != null && !not allowed to be empty
            if (response.ResponseObject.StatusCode != HttpStatusCode.NoContent
                && response.ResponseObject.Content == null
                && !allowEmpty)
            {
                // The running flag is cleared only on this rejection path, not on the other
                // outcomes.
                IsRunning = false;
                return new Result { DidSucceed = false, ErrorMessage = AppResources.ResponseContentIsNull };
            }

            //if we're here, then we're golden!
            var result1 = new Result { DidSucceed = true };
            // we need to return back the HttpResponseMessage 
            if (response.ResponseObject != null)
            {
                // Passing the HttpResponseMessage on lets the caller deserialize the body after
                // validation.
                result1.ResponseObject = response.ResponseObject;
            }

            return result1;
        }
        #endregion
    }
}
