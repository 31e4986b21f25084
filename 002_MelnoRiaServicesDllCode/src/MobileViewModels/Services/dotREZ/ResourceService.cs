/*
 * Keeps the local reference data (stations, markets, countries, fees, settings and more) in step
 * with the server by using ETags. Refresh fetches every URL in ResourceURLs together, sending the
 * stored ETags from DatabaseManager. validateEtag then decides which responses are new. Only new
 * responses are parsed through an IResourceServiceHelper, and their ETags are saved back through
 * UpdateDatabase. GetFeeDetails looks up a single fee code. Refresh and GetFeeDetails use the
 * inherited IsRunning flag to refuse overlapping calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class ResourceService : NetworkService, IResourceService
    {
        private static IResourceService _instance;
        public static IResourceService Instance => _instance ?? (_instance = DependencyService.Get<IResourceService>());

        /// <summary>
        /// A new list is built on every access. It holds thirteen resource and settings URLs, and
        /// subclasses can override it.
        /// </summary>
        public virtual List<string> ResourceURLs =>
            new List<string>
            {
                Urls.ResourceStations,
                Urls.ResourceMarkets,
                Urls.ResourceCountries,
                Urls.ResourceFees,
                Urls.ResourceCities,
                Urls.ResourceTimeZones,
                Urls.ResourcePassengerTypes,
                Urls.ResourceTitles,
                Urls.ResourceSsrGroups,
                Urls.SettingsCheckin,
                Urls.SettingsFlightSearch,
                Urls.ResourceDomainWithDomainCode,
                Urls.ResourceProductClasses,
            };

        /// <summary>
        /// The base version returns an empty string, so Refresh parses passenger limits from an
        /// empty JObject. Overrides can return JSON text in its place.
        /// </summary>
        public virtual Task<Result> GetPassengerLimits()
        {
            return Task.FromResult(
                new Result { DidSucceed = true, ResponseObject = string.Empty });
        }

        /// <summary>
        /// Refreshes all resources. A network problem in any response stops the run before anything
        /// is parsed or saved. A parse that returns false stops the run at once without saving any
        /// ETags. A parse that throws is logged, and the loop goes on. After the loop the ETags
        /// that did parse are saved, and the error from the first response that threw is returned.
        /// </summary>
        public virtual async Task<Result> Refresh()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;
            try
            {
                var etags = DatabaseManager.Instance.GetEtags();

                var responses = await GetMultipleRequest(ResourceURLs,
                                                         true,
                                                         etags);

                var passengerLimits = await GetPassengerLimits();

                // A new helper instance is fetched for each refresh, so no parsed state carries
                // over from earlier runs.
                var helper = DependencyService.Get<IResourceServiceHelper>(DependencyFetchTarget.NewInstance);

                var passengerLimitObjs = !string.IsNullOrEmpty(passengerLimits.ResponseObject.ToString()) ? 
                                     JObject.Parse(passengerLimits.ResponseObject.ToString()) : new JObject();

                helper.ParsePassengerLimits(passengerLimitObjs);

                if (responses != null && responses.Any())
                {
                    var networkResult = responses.FirstOrDefault(response => response.IsNetworkProblem);
                    if (networkResult != null)
                    {
                        return networkResult.ToResult();
                    }

                    var resourcesToUpdate = new List<ResourceEtag>();
                    Result<HttpResponseMessage> erroneousResponse = null;
                    foreach (var response in responses)
                    {
                        if (response?.ResponseObject != null)
                        {
                            if (response.ResponseObject.IsSuccessStatusCode
                                || response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                            {
                                var newEtag = validateEtag(etags, response.ResponseObject);

                                if (newEtag != null)
                                {
                                    // Only resources whose name and ETag pair is not yet stored
                                    // get parsed. Unchanged ones are skipped and are not saved
                                    // again.
                                    if (newEtag.IsNew || string.IsNullOrEmpty(newEtag.Etag))
                                    {
                                        try
                                        {
                                            var didSucceed = await helper.ParseAndLoad(response);
                                            if (!didSucceed)
                                            {
                                                return new Result
                                                {
                                                    DidSucceed = false,
                                                    ErrorMessage =
                                                    Constants.PARSING_FAILURE,
                                                    ResponseObject = response.ResponseObject
                                                };
                                            }

                                            resourcesToUpdate.Add(newEtag);
                                        }
                                        catch (Exception ex)
                                        {
                                            Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
                                            if (erroneousResponse == null)
                                            {
                                                erroneousResponse = response;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This runs even when a parse threw, so resources that loaded before or after
                    // the failure still have their ETags saved.
                    UpdateDatabase(resourcesToUpdate);

                    if (erroneousResponse != null)
                    {
                        return await GetFirstError(erroneousResponse.ResponseObject);
                    }
                }
            }
            finally
            {
                // The finally block clears the flag on every early return as well, including the
                // network-problem and parse-failure paths.
                IsRunning = false;
            }

            return new Result { DidSucceed = true };
        }

        protected virtual void UpdateDatabase(List<ResourceEtag> etags)
        {
            DatabaseManager.Instance.UpdateResources(etags);
        }

        /// <summary>
        /// Turns a response into a ResourceEtag, using the request URI without its query as the
        /// name. IsNew is set when the stored list has no entry matching both name and ETag,
        /// compared without regard to case.
        /// </summary>
        private static ResourceEtag validateEtag(IEnumerable<ResourceEtag> etags, System.Net.Http.HttpResponseMessage response)
        {
            ResourceEtag newEtag = null;
            if (response == null)
            {
                return newEtag;
            }

            var etag = response.Headers?.ETag?.Tag ?? string.Empty;
            if (string.IsNullOrEmpty(etag))
            {
                // Without an ETag header, the day of the year is used as the tag. For example, on
                // day 45 the tag is "45", so that resource is parsed once on day 45 and then
                // skipped until the day changes.
                etag = DateTime.Now.DayOfYear.ToString();
            }

            var url = response.RequestMessage?.RequestUri;
            // The query string is cut from the absolute URI, so the same resource fetched with
            // different query values is stored under one name.
            var name = !string.IsNullOrEmpty(url?.Query) ? url.AbsoluteUri?.
                Replace(response.RequestMessage.RequestUri.Query, "") : url?.AbsoluteUri;
            var foundEtag = etags.FirstOrDefault(tag => tag.Etag.Equals(etag, StringComparison.OrdinalIgnoreCase) && 
            tag.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

            if (foundEtag == null)
            {
                newEtag = new ResourceEtag
                {
                    Name = name,
                    Etag = etag,
                    IsNew = true
                };
            }
            else
            {
                newEtag = new ResourceEtag
                {
                    Name = name,
                    Etag = foundEtag.Etag,
                    IsNew = false
                };
            }

            return newEtag;
        }

        /// <summary>
        /// Fetches the details for one fee code and reads the "data" array of the response into a
        /// list. If that array is missing, the list comes back empty rather than null.
        /// </summary>
        public virtual async Task<Result<IList<FeeDetail>>> GetFeeDetails(string feeCode)
        {
            if (IsRunning)
            {
                // A concurrent call returns success with a null list and leaves the other call's
                // flag set.
                return new Result<IList<FeeDetail>> { DidSucceed = true };
            }

            if (string.IsNullOrEmpty(feeCode))
            {
                // An empty code fails at once, without setting the flag or making a request.
                return new Result<IList<FeeDetail>> { DidSucceed = false };
            }

            IsRunning = true;

            // The fee code is put into the URL template with string.Format.
            var response = await GetRequest(string.Format(Urls.ResourceFeeDetails, feeCode),
                                            true, 
                                            null, 
                                            false);

            IsRunning = false;

            Result validationResponse = await ValidateResponse(response, false);

            if (!validationResponse.DidSucceed)
            {
                IsRunning = false;
                return validationResponse.ToObject<IList<FeeDetail>>();
            }

            var objJson = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync());

            var data = objJson?["data"];
            IList<FeeDetail> responseObject = new List<FeeDetail>();

            if (data != null)
            {
                responseObject = data.ToObject<List<FeeDetail>>();
            }

            return new Result<IList<FeeDetail>> { DidSucceed = true, ResponseObject = responseObject };

        }

        public virtual Task<Result> GetCabinUpgradeSettings()
        {
            return null;
        }
    }
}
