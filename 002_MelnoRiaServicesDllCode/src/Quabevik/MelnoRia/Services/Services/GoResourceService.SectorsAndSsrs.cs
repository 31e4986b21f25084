/*
 * Wraps the backend calls the app makes for meal and refreshment preferences, bookings, contact
 * details, fare codes, baggage and special-service lists, and the sync of cached sector resources.
 * Each public method sends one request through the inherited GetRequest, PostRequest or PutRequest
 * helpers, reads the JSON body, and returns a Result or model object; caught exceptions go to
 * GoAppCenter and become failed results or null. UpdateSectors is the multi-step path: it loads
 * stored etags from DatabaseManager, fetches every URL, uses validateEtag to decide which
 * responses are new, hands those to the resource helper, then records their etags. Some methods
 * also show toasts through ToastManager, so they may touch the UI.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Plugin.Toasts;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    /// This is the main service of the application.This service contains methods to call external API's
    /// </summary>
    public partial class GoResourceService : ResourceService, IGoResourceService
    {
        #region Public Methods

        /// <summary>
        /// Get the special requests list for the flight booking
        /// </summary>
        /// <returns></returns>
        public async Task<SSRsTypeMealData> GetMealsDataFromServer()
        {
            try
            {
                // This instance is replaced by the deserialized body on the next line, so the
                // value returned on success is the server's object.
                SSRsTypeMealData obj = new SSRsTypeMealData();
                var mealData = await GetRequest(GoUrls.GetMealsPrefrencesData, true);
                obj = JsonConvert.DeserializeObject<SSRsTypeMealData>(await mealData.ResponseObject.Content.ReadAsStringAsync());
                // A response whose Data list is empty yields null rather than an empty object, so
                // callers treat "no meals" and "request failed" alike; a missing Data list throws
                // here and also ends as null through the catch.
                if (obj.Data.Count != 0)
                {
                    return obj;
                }
                else
                {
                    obj = null;
                    return null;
                }
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return null;
            }
        }

        /// <summary>
        /// Deletes the selected refreshment
        /// </summary>
        /// <param name="PersonKey"></param>
        /// <param name="PreferenceTypeId"></param>
        /// <param name="PreferedSSR"></param>
        /// <returns></returns>
        public async Task<Result> DeleteRefreshment(string PersonKey, string PreferenceTypeId, string PreferedSSR)
        {
            try
            {
                GetRefreshmentList RefresList = new GetRefreshmentList();
                // The person key, preference type id and SSR code fill the placeholders of the
                // delete URL in that order.
                var refresResponse = await PostRequest(string.Format(GoUrls.DeletePrefrences, PersonKey, PreferenceTypeId, PreferedSSR), true);
                // An error status counts as failure before the body is read; any success status
                // goes on to parsing.
                if (!refresResponse.ResponseObject.IsSuccessStatusCode)
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                string responseSting = await refresResponse.ResponseObject.Content.ReadAsStringAsync();
                JObject parsedObject = JObject.Parse(responseSting);
                // The list comes from the "data" property of the body; when that property is
                // absent the result still succeeds, carrying the empty GetRefreshmentList built
                // above.
                var dataToken = parsedObject["data"];
                if (dataToken != null)
                {
                    RefresList = dataToken.ToObject<GetRefreshmentList>();
                }
                return new Result { DidSucceed = true, ResponseObject = RefresList };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false, ResponseObject = null };
        }
        /// <summary>
        /// Post the selected refreshment into the server
        /// </summary>
        /// <param name="personkey"></param>
        /// <param name="PreferenceTypeId"></param>
        /// <param name="PreferedSSR"></param>
        /// <param name="Quantity"></param>
        /// <returns></returns>
        public async Task<Result> PostRefreshment(string personkey, string PreferenceTypeId, string PreferedSSR, int Quantity)
        {

            MelnoRiaResponseObject responseData = new MelnoRiaResponseObject();
            // The request runs outside the try block, so an exception it throws reaches the caller
            // instead of being logged here.
            var refPostResponse = await PostRequest(string.Format(GoUrls.SavePrefrences, personkey, PreferenceTypeId, PreferedSSR, Quantity), true);
            try
            {
                // This assignment sets DidSucceed to whether a response object came back, and the
                // if then tests that same value.
                if (refPostResponse.DidSucceed = refPostResponse.ResponseObject != null)
                {
                    // The object returned on success is the empty MelnoRiaResponseObject created
                    // at the top, not data read from the server response.
                    return new Result { DidSucceed = true, ResponseObject = responseData };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
            // When no response object came back the result reports failure.
            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Retrieves the user`s previous booking
        /// </summary>
        /// <param name="recordLocator"></param>
        /// <returns></returns>
        public async Task GetBooking(string recordLocator)
        {
            try
            {
                // The locator is appended after a fixed path segment, so "ABC123" gives
                // BookingRetrieve + "/byRecordLocator/ABC123".
                string booking = Urls.BookingRetrieve + "/byRecordLocator/" + recordLocator;
                var bookingResponse = await GetRequest(booking, true, null, true);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the returned Task completes normally either way.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Asks the server whether the stored payment identified by key duplicates another card,
        /// returning its "data" object as a DuplicateCardCheck.
        /// </summary>
        public async Task<Result<DuplicateCardCheck>> CheckForDuplicateCards(string key)
        {
            try
            {
                // The request goes through a separately created ResourceService rather than
                // through this instance.
                ResourceService resourceService = new ResourceService();
                var response = await resourceService.GetRequest(GoUrls.DuplicateCardCheck + "?StoredPaymentKey=" + key, true, null, true);

                if (response.DidSucceed)
                {
                    // A successful response without a "data" property throws on the next member
                    // access and ends in the catch as a failure.
                    var obj = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync());
                    return new Result<DuplicateCardCheck>
                    {
                        DidSucceed = true,
                        ResponseObject = obj["data"].ToObject<DuplicateCardCheck>(),
                    };
                }
                else
                {
                    return new Result<DuplicateCardCheck>
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<DuplicateCardCheck>
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }


        /// <summary>
        /// Gets MailId Details for given Mobile Number
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public async Task<Result> GetMailId(string username)
        {
            MailIdetails mailiddetails = new MailIdetails();
            // The username fills the single placeholder of the lookup URL; this call sits outside
            // the try, so its exceptions are not logged here.
            var mailIdResponse = await PostRequest(string.Format(GoUrls.GetEmailIdFromMobileNumber, username), true);

            try
            {
                // All three null-conditional checks must pass and DidSucceed must be true;
                // otherwise control falls through to the failed result at the end.
                if (mailIdResponse?.ResponseObject?.Content != null && mailIdResponse != null && mailIdResponse.DidSucceed)
                {
                    // A 404 returns null instead of a Result object, so callers must check for
                    // null as well as DidSucceed.
                    if (mailIdResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                    else
                    {
                        string responseString = await mailIdResponse.ResponseObject.Content.ReadAsStringAsync();
                        JObject json = JObject.Parse(responseString);
                        var dataToken = json["data"];
                        // A missing "data" property makes ToString throw, which the catch turns
                        // into a failed result; a data token whose text is empty instead gives
                        // success with an empty string.
                        var hasData = dataToken.ToString().Length > 0;
                        if (hasData == true)
                        {
                            mailiddetails = dataToken.ToObject<MailIdetails>();
                            mailiddetails.PhoneNumber.Replace("-", "");
                            // Dashes are removed from the phone number before it is returned, so
                            // "12-34-56" comes back as "123456".
                            return new Result { DidSucceed = true, ResponseObject = mailiddetails.PhoneNumber.Replace("-", "") };
                        }
                        else
                        {
                            return new Result { DidSucceed = true, ResponseObject = "" };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false, ResponseObject = null };
        }


        /// <summary>
        /// Loads the booking codes and appends every entry of data.fareTypes to the shared
        /// GoFareTypeCode list.
        /// </summary>
        public async Task<Result> GetFareCode()
        {
            try
            {
                // Authentication is requested only when a user is logged in, so the same call
                // works before sign-in.
                var response = await base.GetRequest(Urls.BookingCodes, UserManager.Instance.IsLoggedIn);
                if (response?.DidSucceed == true)
                {
                    string result = await response.ResponseObject?.Content?.ReadAsStringAsync();
                    JObject json = JObject.Parse(result);

                    // Each check guards the next index; when fareTypes is missing or not an array
                    // nothing is added but the call still reports success.
                    if (json != null && json["data"] != null && json["data"]["fareTypes"] != null && json["data"]["fareTypes"] is JArray)
                    {
                        foreach (JToken product in json["data"]["fareTypes"])
                        {
                            // Codes are appended to the shared singleton list without clearing it
                            // first, so every call adds its codes to whatever the list already
                            // holds.
                            GoFareTypeCode.Instance.FareTypeCode.Add(product.ToString());
                        }

                    }

                    return new Result { DidSucceed = true, IsNetworkProblem = false };
                }
                else if (response?.IsNetworkProblem == true)
                {
                    return new Result { DidSucceed = false, IsNetworkProblem = true };
                }
                else
                {
                    return new Result { DidSucceed = false, ErrorMessage = "Something went wrong please try again after sometime" };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ErrorMessage = "Something went wrong please try again after sometime" };
            }
        }

        /// <summary>
        /// Fetches the customer care numbers and deserializes the whole body into a DataContainer,
        /// returning null on any failure.
        /// </summary>
        public async Task<DataContainer> GetCustomerCareNumbers()
        {
            DataContainer CallCenterObj = new DataContainer();
            try
            {
                var callCenterNumbers = await GetRequest(string.Format(GoUrls.GetCustomerCareNumbers), true);
                CallCenterObj = JsonConvert.DeserializeObject<DataContainer>(await callCenterNumbers.ResponseObject.Content.ReadAsStringAsync());
                return CallCenterObj;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }

        #region GoDataBaseVersion
        /// <summary>
        /// Reads the sector database version as a plain integer body; version 1 is the fallback in
        /// every failure path.
        /// </summary>
        public virtual async Task<Result<GoDBSector>> GetDBSectorVersion()
        {
            // The default of 1 is the value returned whenever the body cannot be read as a number
            // or the request fails.
            GoDBSector dbSectorVersion = new GoDBSector { DBSector = 1 };
            // The request is awaited before the try, so an exception it throws reaches the caller
            // instead of being logged here.
            Result<HttpResponseMessage> response = await GetRequest(GoUrls.GetDBSectorVersion, false, null, true);
            try
            {
                // A network problem returns the default version with DidSucceed false and
                // IsNetworkProblem set, without reading a body.
                if (response?.IsNetworkProblem == true)
                {
                    return new Result<GoDBSector>
                    {
                        DidSucceed = false,
                        ResponseObject = dbSectorVersion,
                        IsNetworkProblem = true
                    };
                }

                // A null response with no network flag throws on this line, and the outer catch
                // returns version 1 with DidSucceed false.
                var content = await response.ResponseObject.Content.ReadAsStringAsync();

                if (content != null)
                {
                    try
                    {
                        // The body must be the bare number: "7" gives 7, while "abc" raises
                        // FormatException and "99999999999" raises OverflowException, both of
                        // which reset the version to 1.
                        dbSectorVersion.DBSector = Convert.ToInt32(content);
                    }
                    catch
                    {
                        dbSectorVersion.DBSector = 1;
                    }
                }
                // A body that could not be parsed still reports success, carrying version 1.
                return new Result<GoDBSector>
                {
                    DidSucceed = true,
                    ResponseObject = dbSectorVersion
                };

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<GoDBSector> { DidSucceed = false, ResponseObject = dbSectorVersion };
            }
        }
        #endregion
        /// <summary>
        /// Downloads each resource URL, parses and stores the ones whose etag is new, then records
        /// those etags so the next sync can skip unchanged resources.
        /// </summary>
        public virtual async Task<Result> UpdateSectors(List<string> urlList)
        {
            try
            {
                // The stored etags are both sent with the requests and used later by validateEtag
                // to decide which responses are new.
                var etags = DatabaseManager.Instance.GetEtags();
                var responses = await GetMultipleRequest(urlList, true, etags);
                // Passenger limits are fetched and parsed before any sector response is examined;
                // an empty response string is parsed as an empty JObject.
                var contactUs = await GetPassengerLimits();
                // A new helper instance is requested so that this run's parsing does not share
                // state with other callers.
                var resourceServiceHelper = Xamarin.Forms.DependencyService.Get<IResourceServiceHelper>(DependencyFetchTarget.NewInstance);
                var EtagResult = string.IsNullOrEmpty(contactUs.ResponseObject.ToString()) ? new JObject() : JObject.Parse(contactUs.ResponseObject.ToString());

                resourceServiceHelper.ParsePassengerLimits(EtagResult);

                if (responses != null && responses.Any())
                {
                    //If there was a network issue, we can stop right here
                    Result<HttpResponseMessage> firstNetworkProblem = responses.FirstOrDefault(response => response.IsNetworkProblem == true);
                    // Returning here skips parsing and the database update entirely, so no etag
                    // from this run is stored.
                    if (firstNetworkProblem != null)
                    {
                        return firstNetworkProblem.ToResult();
                    }

                    //Parse the responses
                    List<ResourceEtag> resourcesToUpdate = new List<ResourceEtag>();
                    Result<HttpResponseMessage> erroneousResponse = null;

                    foreach (var response in responses)
                    {
                        if (response?.ResponseObject != null)
                        {
                            // Successful responses and 404s both go through etag validation; other
                            // error statuses are skipped without counting as errors.
                            if (response.ResponseObject.IsSuccessStatusCode || response.ResponseObject.StatusCode == System.Net.HttpStatusCode.NotFound)
                            {
                                ResourceEtag newEtag = validateEtag(etags, response.ResponseObject);

                                //Only process if we were able to find an etag from the URI
                                if (newEtag != null)
                                {
                                    //Only download if we don't have this resource on file
                                    if (newEtag.IsNew || string.IsNullOrEmpty(newEtag.Etag))
                                    {
                                        try
                                        {
                                            // A parse that returns false ends the sync at once,
                                            // before UpdateDatabase, so etags of resources already
                                            // loaded earlier in this loop are not recorded.
                                            if (!await resourceServiceHelper.ParseAndLoad(response))
                                                return new Result { DidSucceed = false, ErrorMessage = Constants.PARSING_FAILURE, ResponseObject = response.ResponseObject };

                                            // An etag is queued only after its resource loaded, so
                                            // a failed resource is fetched again on the next sync.
                                            resourcesToUpdate.Add(newEtag);
                                        }
                                        catch (Exception ex)
                                        {
                                            GoAppCenter.Instance.SendException(ex);
                                            // Only the first failing response is kept for the
                                            // error result, and the loop goes on with the
                                            // remaining responses.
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

                    // Etags are saved before the error check, so resources that did load are
                    // remembered even when another one threw.
                    UpdateDatabase(resourcesToUpdate);
                    if (erroneousResponse != null)
                    {
                        // The result built from the first failing response is returned instead of
                        // success.
                        return await GetFirstError(erroneousResponse.ResponseObject);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // Exceptions outside the per-resource handler, such as from the passenger limits
                // step, give a plain failure without a network flag.
                return new Result { DidSucceed = false, IsNetworkProblem = false };
            }

            // A sync that reaches this point without an exception reports success with no
            // network problem.
            return new Result
            {
                DidSucceed = true,
                IsNetworkProblem = false,
            };
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the etag entry for a response and marks it as new when no stored etag matches
        /// </summary>
        /// <param name="etags"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private static ResourceEtag validateEtag(IEnumerable<ResourceEtag> etags, HttpResponseMessage response)
        {
            // Holds the resource name: the request URI with its query text removed.
            string name;
            if (response == null)
            {
                return null;
            }
            // A missing ETag header or tag becomes an empty string, which the next check replaces.
            string etag = response.Headers?.ETag?.Tag ?? string.Empty;
            if (string.IsNullOrEmpty(etag))
            {
                // Without a server etag the day of the year stands in, for example "32" on 1
                // February, so such a resource counts as new once each day and matches a stored
                // entry only on the same day number.
                int dayOfYear = DateTime.Now.DayOfYear;
                etag = dayOfYear.ToString();
            }
            Uri requestUri = response.RequestMessage?.RequestUri;
            if (!string.IsNullOrEmpty(requestUri?.Query))
            {
                name = requestUri.AbsoluteUri?.Replace(response.RequestMessage.RequestUri.Query, "");
            }
            else
            {
                name = requestUri?.AbsoluteUri;
            }
            // A stored entry matches only when both etag and name agree, compared without regard
            // to case; a null name never matches.
            ResourceEtag existingEtag = etags.FirstOrDefault(tag => tag.Etag.Equals(etag, StringComparison.OrdinalIgnoreCase) && tag.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (existingEtag == null)
            {
                // No match marks the entry as new, which makes UpdateSectors parse and store the
                // response.
                return new ResourceEtag { Name = name, Etag = etag, IsNew = true };
            }
            // On a match the stored etag text is kept and IsNew is false, so UpdateSectors skips
            // the download.
            return new ResourceEtag { Name = name, Etag = existingEtag.Etag, IsNew = false };
        }

        /// <summary>
        /// Updates the users contact details and commits the booking
        /// </summary>
        /// <returns></returns>
        public async Task<Result> UpdateContactDetails(ContactDetailsForPopup payload)
        {
            try
            {
                // The type code "P" fills the single placeholder of the update URL.
                string type = "P";
                var response = await PutRequest(string.Format(GoUrls.UpdateContactDetails, type), true, payload, false, true);
                // The 404 check runs before DidSucceed, and a null response throws here and is
                // caught by the outer handler.
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { DidSucceed = false, ResponseObject = response };
                }
                if (response.DidSucceed)
                {

                    try
                    {
                        // The booking is committed only after the contact update succeeded; a null
                        // commit result is treated as success.
                        var result = await BookingService.Instance.CommitBooking();
                        if (result?.DidSucceed == false)
                        {
                            // A failed commit returns the commit's own Result as the response
                            // object rather than the HTTP response.
                            return new Result { DidSucceed = false, ResponseObject = result };
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                        return new Result { DidSucceed = false, ResponseObject = null };
                    }
                    // The response object is the request's Result wrapper, not the parsed contact
                    // details.
                    return new Result { DidSucceed = true, ResponseObject = response };
                }
                else
                {
                    return new Result { DidSucceed = false, ResponseObject = response };
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// Gets the users contact details
        /// </summary>
        /// <returns></returns>
        /// 
        public async Task<Result> GetContactDetails()
        {
            try
            {
                var response = await GetRequest(GoUrls.GetContactDetails, true, null, true);
                // A 404 shows the no-network toast and returns null instead of a Result, so
                // callers must check for null.
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Warning,
                        Title = AppResources.ThereIsNoActiveNetwork
                    });
                    return null;
                }
                if (response.DidSucceed)
                {

                    // On success the whole request Result is returned unparsed, leaving callers to
                    // read the body.
                    return new Result { DidSucceed = true, ResponseObject = response };
                }
                else if (response.IsNetworkProblem)
                {

                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Warning,
                        Title = AppResources.ThereIsNoActiveNetwork
                    });
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Warning,
                        Title = "Server Error",
                        Description = "Something went wrong. Please try after some time."
                    });
                }
                // Network and server failures show a toast and return DidSucceed false with
                // an empty string.
                return new Result { DidSucceed = false, ResponseObject = "" };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }


        /// <summary>
        /// Send the Itenary of the booking to the users mail id
        /// </summary>
        /// <returns></returns>
        public async Task<Result> SendItenary(string Email)
        {
            try
            {
                // The itinerary is sent for the booking currently held by BookingManager; with no
                // booking loaded this throws and ends in the catch, which shows the server-error
                // toast.
                var recordLocator = BookingManager.Instance.BookingDetail.RecordLocator;
                // The record locator and email address fill the URL placeholders in that order.
                var response = await PostRequest(String.Format(GoUrls.SendItinerary, recordLocator, Email));
                if (response?.DidSucceed == true)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Success,
                        Title = "Success",
                        Description = "Itinerary has been sent to your email id"
                    });
                    return new Result { DidSucceed = true, ResponseObject = response };
                }
                else if (response?.IsNetworkProblem == true)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.ThereIsNoActiveNetwork
                    });
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                else
                {
                    // Failures other than network problems return without a toast.
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Warning,
                    Title = "Server Error",
                    Description = "Something went wrong. Please try after some time."
                });
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }
        /// <summary>
        /// Reads the baggage settings category from the resource settings endpoint and deserializes
        /// the XML it carries.
        /// </summary>
        public async Task<Result<MelnoRiaBaggageSettings>> GetBaggageSSRCodes()
        {
            try
            {
                // The backslash-separated category path names the settings node whose content is
                // requested.
                SettingsCategoryRequest settingsCategoryRequest = new SettingsCategoryRequest("Web\\dotREZ\\Extras\\MelnoRiaBaggageSettings");
                var response = await PostRequest(Urls.ResourceSettings, true, settingsCategoryRequest);
                if (response != null && response.DidSucceed)
                {
                    if (response.ResponseObject?.Content != null)
                    {
                        var result = await response.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(result))
                        {
                            // The settings arrive as an XML string nested under data.data; any
                            // missing level yields null and the method falls through to failure.
                            var dataString = JObject.Parse(result)?["data"]?["data"]?.ToString();
                            // The XML serializer is resolved from the IOC container with an empty
                            // name each time the method runs.
                            IXmlSerializationService helper = IOCHelper.Instance.Resolve<IXmlSerializationService>("");
                            if (!string.IsNullOrEmpty(dataString))
                            {
                                var baggageSettings = helper.DeserializeXml<MelnoRiaBaggageSettings>(dataString);
                                return new Result<MelnoRiaBaggageSettings> { DidSucceed = true, ResponseObject = baggageSettings };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Every path that does not reach the deserialized settings, including a caught
            // exception, ends here with DidSucceed false and no object.
            return new Result<MelnoRiaBaggageSettings> { DidSucceed = false };
        }
        /// <summary>
        /// Fetches the full SSR list from the "data" property and returns it as a List of
        /// GoMealsSSRitem.
        /// </summary>
        public async Task<Result> GetALlSSRFromResources()
        {
            try
            {
                var list = new List<GoMealsSSRitem>();
                var response = await GetRequest(GoUrls.GetSSRList, true);
                if (response?.DidSucceed == true)
                {
                    list = JsonConvert.DeserializeObject<List<GoMealsSSRitem>>(JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())?["data"]?.ToString());
                    // An empty or missing list falls through to the failed result without showing
                    // a toast.
                    if (list?.Count > 0)
                    {
                        return new Result { DidSucceed = true, ResponseObject = list };
                    }
                }
                else if (response.IsNetworkProblem)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Warning,
                        Title = AppResources.ThereIsNoActiveNetwork
                    });
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Warning,
                        Title = "Server Error",
                        Description = "Something went wrong. Please try after some time."
                    });
                }
                return new Result { DidSucceed = false, ResponseObject = null };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }
        /// <summary>
        /// Starts as an empty list so callers can add passengers without a null check; it lives on
        /// the service instance and is shared by everything using it.
        /// </summary>
        public List<PassengerWheelChair> WheelChairsPaxWithWheelChairList { get; set; } = new List<PassengerWheelChair>();

        /// <summary>
        /// Requests the same SSR list URL as GetALlSSRFromResources and keeps only entries in the
        /// baggage group.
        /// </summary>
        public async Task<SSRsTypeBaggageNames> GetBaggageNamesFromLocalFile()
        {
            try
            {
                var response = await GetRequest(GoUrls.GetSSRList, true);
                if (response?.DidSucceed == true)
                {
                    var names = JsonConvert.DeserializeObject<SSRsTypeBaggageNames>(await response.ResponseObject.Content.ReadAsStringAsync());
                    // Only entries whose ssrType equals Constants.SsrBagGroup survive; a null Data
                    // list stays null.
                    names.Data = names.Data?.Where(x => x.ssrType == Constants.SsrBagGroup).ToList();
                    return names;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Any failure, including an unsuccessful response, returns null rather than an empty
            // object.
            return null;
        }
        public async Task<Result> SendBookingInfo(BookingInformationsModel infoPaylod)
        {
            // The environment flag is formatted into the URL, so the placeholder receives "True"
            // or "False".
            bool Dev = GoHelper.GetEnvironment();
            try
            {
                var bookinginfo = await PostRequest(string.Format(GoUrls.BookingInfoToLocalDB, Dev), true, infoPaylod);
                if (bookinginfo?.DidSucceed == true)
                {
                    // On success the raw body text is returned as the response object.
                    return new Result { DidSucceed = true, ResponseObject = bookinginfo.ResponseObject.Content.ReadAsStringAsync().Result };
                }
                else
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }
        public async Task<Result> SaveGoStarRecentSearches(GoStarRecentSearchesModel model)
        {
            try
            {
                var json = JsonConvert.SerializeObject(model);
                // The model itself is passed to PostRequest as the request body.
                var response = await PostRequest(GoUrls.SaveGoStarRecentSearches, true, model);
                if (response?.DidSucceed == true)
                {
                    // On success the raw body text is returned as the response object, read by
                    // blocking on the read task.
                    return new Result { DidSucceed = true, ResponseObject = response.ResponseObject.Content.ReadAsStringAsync().Result };
                }
                else
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }

        #endregion
    }
}
