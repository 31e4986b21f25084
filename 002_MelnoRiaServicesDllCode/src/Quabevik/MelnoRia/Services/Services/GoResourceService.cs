/*
 * Fetches settings and reference data from the booking backend through the inherited PostRequest
 * and GetRequest helpers, and either returns it in Result wrappers or caches it for the rest of
 * the app. Settings categories are posted to Urls.ResourceSettings, and their replies carry an XML
 * string at data.data that is deserialized with an IXmlSerializationService resolved from
 * IOCHelper. Other endpoints return JSON whose data field is converted directly with Newtonsoft.
 * Several methods write to shared state: the GoResourceManager.GoInstance singleton and
 * Application.Current.Resources with persisted properties. Most methods report exceptions to
 * GoAppCenter.Instance and turn them into failed Results.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.GoConstants;

namespace Quabevik.MelnoRia.Services.Services
{
    public partial class GoResourceService : ResourceService, IGoResourceService
    {
        /// <summary>
        /// Posts the passenger settings category and hands back the raw response body as a string
        /// in ResponseObject, leaving parsing to the caller. Every failure path, including an
        /// exception after it is reported, ends in a failed Result whose ResponseObject is an empty
        /// string rather than null.
        /// </summary>
        public override async Task<Result> GetPassengerLimits()
        {
            try
            {
                // The escaped backslashes make the category path travel with single backslashes;
                // every settings call in this class builds its request the same way.
                var httpsResponse = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Passengers\\PassengerSettings"));
                string _json = null;
                // The body is read only when the response reports success and has content; a null
                // body leaves _json null and falls through to the failure result.
                if (httpsResponse != null && httpsResponse.DidSucceed)
                {
                    if (httpsResponse?.ResponseObject?.Content != null)
                    {
                        _json = await httpsResponse?.ResponseObject?.Content?.ReadAsStringAsync();
                    }
                    if (_json != null)
                        return new Result { DidSucceed = true, ResponseObject = _json };
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result { DidSucceed = false, ResponseObject = string.Empty };
        }

        /// <summary>
        /// Uses the same pattern for the cabin upgrade category, but success depends only on the
        /// body text being non-empty, since the response's DidSucceed is not consulted.
        /// </summary>
        public override async Task<Result> GetCabinUpgradeSettings()
        {
            try
            {
                var httpsResponse = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Extras\\MelnoRiaCabinUpgradeSettings"));
                // If any link in the null-conditional chain is null, the awaited task is null;
                // awaiting it throws, and the catch below turns that into the failed result.
                var _json = await httpsResponse?.ResponseObject?.Content?.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(_json))
                    return new Result { DidSucceed = true, ResponseObject = _json };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result { DidSucceed = false, ResponseObject = string.Empty };
        }

        /// <summary>
        /// Loads payment settings whose XML arrives as a string at data.data and is deserialized
        /// into PaymentSettings. A failed request, an empty body or inner string, or a parse
        /// exception gives a failed Result with a null ResponseObject.
        /// </summary>
        public async Task<Result<PaymentSettings>> GetPamyentSettings()
        {
            try
            {
                var httpsResponse = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Payment\\MelnoRiaPaymentSettings"));

                if (httpsResponse != null && httpsResponse.DidSucceed)
                {
                    if (httpsResponse.ResponseObject?.Content != null)
                    {
                        string _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(_json))
                        {
                            // For example, a body shaped as {"data":{"data":"<xml…>"}} yields the
                            // inner XML text; if either data key is missing, the chain gives null
                            // and the method falls through to failure.
                            var dataString = JObject.Parse(_json)?["data"]?["data"]?.ToString();
                            // The serializer is resolved from the container on each call, so it
                            // needs to be registered before any of the XML settings methods run.
                            var serializationService = IOCHelper.Instance.Resolve<IXmlSerializationService>();
                            if (!string.IsNullOrEmpty(dataString))
                            {

                                var data = serializationService.DeserializeXml<PaymentSettings>(dataString);
                                return new Result<PaymentSettings> { DidSucceed = true, ResponseObject = data};

                            }  
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result<PaymentSettings> { DidSucceed = false };
        }

        /// <summary>
        /// Follows the same data.data XML unwrapping as GetPamyentSettings, for the sectors CFEE
        /// category; the result is only returned, not cached.
        /// </summary>
        public async Task<Result<MelnoRiaSectorsCFEESettings>> GetMelnoRiaSectorsCFEESettings()
        {
            try
            {
                var httpsResponse = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Common\\MelnoRiaSectorsCFEESettings"));

                if (httpsResponse != null && httpsResponse.DidSucceed)
                {
                    if (httpsResponse.ResponseObject?.Content != null)
                    {
                        string _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(_json))
                        {
                            var dataString = JObject.Parse(_json)?["data"]?["data"]?.ToString();
                            var serializationService = IOCHelper.Instance.Resolve<IXmlSerializationService>();
                            if (!string.IsNullOrEmpty(dataString))
                            {

                                var data = serializationService.DeserializeXml<MelnoRiaSectorsCFEESettings>(dataString);
                                return new Result<MelnoRiaSectorsCFEESettings> { DidSucceed = true, ResponseObject = data};

                            }  
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result<MelnoRiaSectorsCFEESettings> { DidSucceed = false};
        }

        /// <summary>
        /// Follows the same XML unwrapping for booking settings, and also stores the deserialized
        /// object on GoResourceManager.GoInstance so other code can read it without calling again.
        /// </summary>
        public async Task<Result<MelnoRiaBookingSettings>> GetBookingSettings()
        {
            try
            {
                var httpsResponse = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Common\\MelnoRiaBookingSettings"));

                if (httpsResponse != null && httpsResponse.DidSucceed)
                {
                    if (httpsResponse.ResponseObject?.Content != null)
                    {
                        string _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(_json))
                        {
                            var dataString = JObject.Parse(_json)?["data"]?["data"]?.ToString();
                            var serializationService = IOCHelper.Instance.Resolve<IXmlSerializationService>();
                            if (!string.IsNullOrEmpty(dataString))
                            {

                                var data = serializationService.DeserializeXml<MelnoRiaBookingSettings>(dataString);
                                // The cache is set only on this success path, so a failed call
                                // leaves any earlier value in place.
                                GoResourceManager.GoInstance.MelnoRiaBookingSettings=data;
                                return new Result<MelnoRiaBookingSettings> { DidSucceed = true, ResponseObject = data};

                            }  
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result<MelnoRiaBookingSettings> { DidSucceed = false};
        }
        /// <summary>
        /// Fetches the details for one fee code by GET, with the code formatted into the URL. There
        /// is no try/catch here, so exceptions from the request or from JSON parsing reach the
        /// caller.
        /// </summary>
        public override async Task<Result<IList<FeeDetail>>> GetFeeDetails(string feeCode)
        {
            // A null or empty code returns failure without making a network call.
            if (string.IsNullOrEmpty(feeCode)) { return new Result<IList<FeeDetail>> { DidSucceed = false }; }

            var response = await GetRequest(string.Format(Urls.ResourceFeeDetails, feeCode));

            // ValidateResponse decides success; its failed Result is converted to the typed Result
            // so the caller keeps the same failure details.
            var result = await ValidateResponse(response);
            if (!result.DidSucceed)
            {
                return result.ToObject<IList<FeeDetail>>();
            }

            var _json = await response.ResponseObject.Content.ReadAsStringAsync();

            // Here data is a JSON array used directly, not the nested XML string of the settings
            // calls; a missing data key yields an empty list, still with success.
            var feeDetails = JObject.Parse(_json)?["data"];

            IList<FeeDetail> feeDetail = new List<FeeDetail>();

            if (feeDetails != null)
            {
                feeDetail = feeDetails.ToObject<List<FeeDetail>>();

            }

            return new Result<IList<FeeDetail>> { DidSucceed = true, ResponseObject = feeDetail };
        }

        /// <summary>
        /// Downloads the currency list, publishes it in Application.Current.Resources under
        /// "CurrencyList" and persists the application properties, then caches it on
        /// GoResourceManager when it is non-empty. ResponseObject is null in every outcome, so
        /// callers read the list from those shared places.
        /// </summary>
        public async Task<Result> GetCurrencyList()
        {
          
            var httpsResponse = await GetRequest(GoConstants.GoUrls.CurrencyList, true);
            try {
                // A 404 ends early with failure, before anything is written to the resources.
                if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                var _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();

                var data = JObject.Parse(_json)["data"];
                var CurrencyList = new List<GoCurrency>();
                if (data != null)
                    CurrencyList = data.ToObject<List<GoCurrency>>();

                // This is written even when the list is empty, so an empty list replaces an
                // earlier one in resources while the manager's Currency keeps its previous value.
                Application.Current.Resources["CurrencyList"] = CurrencyList;
                await Application.Current.SavePropertiesAsync();
                if (CurrencyList.Count != 0)
                {
                    GoResourceManager.GoInstance.Currency = CurrencyList;
                }
                return new Result { DidSucceed = true, ResponseObject = null };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }

        }
        /// <summary>
        /// Resolves a currency for a position and an IP by formatting lat, lan and ip into the URL.
        /// It returns null on 404 and the parsed GeoCurrency on success, or a blank one if data is
        /// missing. On any exception it returns a GeoCurrency with currencyCode "INR". Both the
        /// success and exception outcomes are also saved under "GeoCurrency" in application
        /// resources.
        /// </summary>
        public async Task<GeoCurrency> GetGeoCurrency(double lat, double lan, string ip)
        {
            GeoCurrency geocurrency = new GeoCurrency();
            // string.Format renders the doubles with the current culture, so 12.97 becomes "12,97"
            // under a culture that uses a comma as the decimal separator.
            var httpsResponse = await PostRequest(string.Format(GoConstants.GoUrls.GeoCurrency, lat, lan, ip), true);
            try
            {
                if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();

                var data = JObject.Parse(_json)["data"];
                if (data != null)
                    geocurrency = data.ToObject<GeoCurrency>();
                Application.Current.Resources["GeoCurrency"] = geocurrency;
                await Application.Current.SavePropertiesAsync();
                
                return geocurrency;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // The object created at the start, possibly partly filled, gets this currency code
                // and is stored and returned, so this path never yields null.
                geocurrency.currencyCode = "INR";
                Application.Current.Resources["GeoCurrency"] = geocurrency;
                await Application.Current.SavePropertiesAsync();
                return geocurrency;
            }
        }

        /// <summary>
        /// Fetches the gateways allowed for the booking's origin currency by appending that
        /// currency code to the GatewayList URL. When no booking or origin station is set, the
        /// appended value is null and concatenates as nothing, so the bare GatewayList URL is
        /// requested.
        /// </summary>
        public async Task<Result<List<GoAllowedPaymentGateways>>> GetAllowedGateways()
        {
            List <GoAllowedPaymentGateways> gateways = new List <GoAllowedPaymentGateways> (); 
            // string.Format receives an already-built string with no arguments, so for a URL
            // without braces it returns that string unchanged.
            var httpsResponse = await GetRequest(string.Format(GoConstants.GoUrls.GatewayList + BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode), true);
            try
            {
                if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result<List<GoAllowedPaymentGateways>> { DidSucceed = false, ResponseObject = null }; 
                }
                var _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();

                var data = JObject.Parse(_json)["data"];
                if (data != null)
                    gateways = data.ToObject<List<GoAllowedPaymentGateways>>();
                return new Result<List<GoAllowedPaymentGateways>> { DidSucceed = true, ResponseObject = gateways };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<GoAllowedPaymentGateways>> { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// Loads all payment gateways from the bare GatewayList URL and caches them on
        /// GoResourceManager.GoInstance.GoPaymentGateway; the Result carries no data even on
        /// success. A missing body, an unsuccessful or 404 response, or an exception gives failure.
        /// </summary>
        public async Task<Result<List<GoPaymentGateway>>> GetPaymentGateways()
        {
            List<GoPaymentGateway> gateways = new List<GoPaymentGateway>();
            var httpsResponse = await GetRequest(GoConstants.GoUrls.GatewayList, true);
            try
            {
                if (httpsResponse?.ResponseObject?.Content != null && httpsResponse != null && httpsResponse.DidSucceed)
                {
                    if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                    {
                        return new Result<List<GoPaymentGateway>> { DidSucceed = false, ResponseObject = null };
                    }

                    if (httpsResponse.DidSucceed)
                    {
                        var _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();

                        var data = JObject.Parse(_json)["data"];
                        if (data != null)
                            gateways = data.ToObject<List<GoPaymentGateway>>();
                        // A data value of JSON null is a token, not a C# null, so it passes the
                        // check above and converts to a null list; this check then skips the
                        // cache, and the method returns failure.
                        if (gateways != null)
                        {
                            GoResourceManager.GoInstance.GoPaymentGateway = gateways;
                            return new Result<List<GoPaymentGateway>> { DidSucceed = true, ResponseObject = null };
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<GoPaymentGateway>> { DidSucceed = false, ResponseObject = null };
            }
            return new Result<List<GoPaymentGateway>> { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Requests the user's currency preference from the device location, falling back to the
        /// device IP when no location is known. On success the preference is cached on
        /// GoResourceManager.GoInstance.CurrencyPreference and a Result without data is returned;
        /// every other path gives failure.
        /// </summary>
        public async Task<Result> GetCurrencyPreference()
        {
            double lat = LocationManager.Instance.Latitude;
            double lan = LocationManager.Instance.Longitude;
            string ip = "";
            // Both coordinates must be exactly 0.0 to count as unknown. With lat 0.0 and lan 0.0
            // the IP is fetched; with lat 12.9 and lan 0.0, ip stays empty and only the
            // coordinates are sent.
            if (lat == 0.0 && lan == 0.0)
                ip = DependencyService.Get<IIPAddressManager>().GetIPAddress();

            var httpsResponse = await GetRequest(string.Format(GoConstants.GoUrls.GetCurrencyPreference, lat, lan, ip), true);
            try
            {
                if(httpsResponse != null && httpsResponse.DidSucceed && httpsResponse?.ResponseObject?.Content != null)
                {
                    if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                    {
                        return new Result { DidSucceed = false, ResponseObject = null };
                    }

                    if (httpsResponse.DidSucceed)
                    {
                        var _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();

                        var data = JObject.Parse(_json)["data"];
                        CurrencyPreference cp = new CurrencyPreference();
                        // A missing data key skips this block and reaches the final failure
                        // return, not the success path.
                        if (data != null)
                        {
                            cp = data.ToObject<CurrencyPreference>();
                            if (cp != null)
                            {
                                GoResourceManager.GoInstance.CurrencyPreference = cp;
                                return new Result { DidSucceed = true, ResponseObject = null };
                            }
                            else
                            {
                                return new Result { DidSucceed = false, ResponseObject = null };
                            }
                        }

                    }
                    else
                    {
                        return new Result { DidSucceed = false, ResponseObject = null };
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
        /// Fetches the schedule for an origin and destination pair and returns a
        /// List&lt;FLightSchedule&gt; in the untyped ResponseObject, which callers cast back. A
        /// successful response without data gives an empty list and success.
        /// </summary>
        public async Task<Result> GetFlightSchedule(string origin, string destination)
        {
            List<FLightSchedule> flightschedule = new List<FLightSchedule>();
            var httpsResponse = await GetRequest(string.Format(GoConstants.GoUrls.FlightSchedule, origin, destination), true);

            try
            {
                if (httpsResponse != null && httpsResponse.DidSucceed)
                {

                    // This status check only runs on responses already marked as successful.
                    if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                    {
                        return new Result { DidSucceed = false, ResponseObject = null };
                    }

                    var _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();

                    var data = JObject.Parse(_json)["data"];
                    if (data != null)
                        flightschedule = data.ToObject<List<FLightSchedule>>();
                    return new Result { DidSucceed = true, ResponseObject = flightschedule };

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
        /// <summary>
        /// A virtual hook that delegates to GoDatabaseManager's updatecurrency; derived services
        /// can override it.
        /// </summary>
        public virtual void updateResource()
        {
            GoDatabaseManager.GoInstance.updatecurrency();
        }

        /// <summary>
        /// Loads the mobile constants from the data.data XML and caches them on
        /// GoResourceManager.GoInstance.ResourceConstants. Success is reported as soon as the
        /// response has a body, even if the body or inner XML was empty and nothing was cached, so
        /// DidSucceed does not prove the constants were refreshed.
        /// </summary>
        public async Task<Result> GetResourceConstants()
        {

            ResourceConstant resource = new ResourceConstant();

            try
            {
                var httpsResponse = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Common\\MelnoRiaMobileConstants"));
                // A 404 returns failure before the body is read.
                if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                if (httpsResponse != null && httpsResponse.DidSucceed)
                {
                    if (httpsResponse.ResponseObject?.Content != null)
                    {
                        string _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(_json))
                        {
                            var dataString = JObject.Parse(_json)?["data"]?["data"]?.ToString();
                            var serializationService = IOCHelper.Instance.Resolve<IXmlSerializationService>();
                            if (!string.IsNullOrEmpty(dataString))
                            {
                                var data = serializationService.DeserializeXml<ResourceConstant>(dataString);
                                GoResourceManager.GoInstance.ResourceConstants = data;
                            }
                        }
                        return new Result { DidSucceed = true };
                    }

                }
                // This is also reached when the request failed without a 404, which yields
                // DidSucceed = false.
                return new Result { DidSucceed = false, ResponseObject = null };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }


            return new Result { DidSucceed = false, ResponseObject = null };
        }

        public async Task<Result> ChangePassword(string password)
        {
            try
            {
                // The credentials are wrapped in an anonymous object, so the JSON sent nests them
                // under data. The password is trimmed, so " abc1 " is sent as "abc1". The username
                // comes from the stored "email" credential field on GoResourceManager.
                var result = await PostRequest(Urls.ChangePassword,true, new { data = new global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.PasswordCredentialsNew { password = password.Trim(), username = GoResourceManager.GoInstance.GetCredentialFieldValue("email") } });
                if (result.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                if (result != null && result.DidSucceed)
                {
                    return new Result { DidSucceed = true };
                }
                else
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
            }
            catch (Exception)
            {
                // Unlike the other methods, exceptions here are not sent to GoAppCenter. A null
                // password also ends up here, because Trim is called on it.
                return new Result { DidSucceed = false};
            }
        }

        /// <summary>
        /// Fetches upcoming trips for an agent and domain code and returns a
        /// List&lt;PastfutureTrip&gt; in ResponseObject. It matches GetPastTripsDetails except for
        /// the URL.
        /// </summary>
        public async Task<Result> GetFutureTripsDetails(string AgentCode, string DomainCode)
        {
            List<PastfutureTrip> futureTrips = new List<PastfutureTrip>();
            var httpsResponse = await GetRequest(string.Format(GoConstants.GoUrls.GetFutureTrips, AgentCode, DomainCode), true);
            try
            {
                // The body must be present and the response non-null and successful; otherwise the
                // method goes to the failure return at the end.
                if (httpsResponse?.ResponseObject?.Content != null && httpsResponse != null && httpsResponse.DidSucceed)
                {

                    if (httpsResponse?.ResponseObject?.StatusCode == HttpStatusCode.NotFound)
                    {
                        return new Result { DidSucceed = false, ResponseObject = null };
                    }

                    var _json = await httpsResponse?.ResponseObject?.Content?.ReadAsStringAsync();

                    var data = JObject.Parse(_json)["data"];
                    if (data != null)
                        futureTrips = data.ToObject<List<PastfutureTrip>>();
                    return new Result { DidSucceed = true, ResponseObject = futureTrips };

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Does the same as GetFutureTripsDetails against the past trips URL; an absent data key
        /// gives an empty list with success.
        /// </summary>
        public async Task<Result> GetPastTripsDetails(string AgentCode, string DomainCode)
        {
            List<PastfutureTrip> pastTrips = new List<PastfutureTrip>();
            var httpsResponse = await GetRequest(string.Format(GoConstants.GoUrls.GetPastTrips, AgentCode, DomainCode), true);
            try
            {
                if (httpsResponse?.ResponseObject?.Content != null && httpsResponse != null && httpsResponse.DidSucceed)
                {

                    if (httpsResponse?.ResponseObject?.StatusCode == HttpStatusCode.NotFound)
                    {
                        return new Result { DidSucceed = false, ResponseObject = null };
                    }

                    var _json = await httpsResponse?.ResponseObject?.Content?.ReadAsStringAsync();

                    var data = JObject.Parse(_json)["data"];
                    if (data != null)
                        pastTrips = data.ToObject<List<PastfutureTrip>>();
                    return new Result { DidSucceed = true, ResponseObject = pastTrips };

                }
            }
            catch (Exception ex) 
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Looks up trip details by record and last name and returns a
        /// List&lt;TripsDetailsModel&gt;. With no DidSucceed check, any non-404 response whose body
        /// parses as JSON counts as success. A parse error or a null response throws inside the
        /// try, is reported, and returns failure.
        /// </summary>
        public async Task<Result> GetDetailedTripsOnpastfuture(string record, string lastname)
        {
            List<TripsDetailsModel> Trips = new List<TripsDetailsModel>();
            var httpsResponse = await GetRequest(string.Format(GoConstants.GoUrls.GetDetailsTrips, record, lastname), true);

            try
            {
                if (httpsResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                var _json = await httpsResponse.ResponseObject.Content.ReadAsStringAsync();

                var data = JObject.Parse(_json)["data"];
                if (data != null)
                    Trips = data.ToObject<List<TripsDetailsModel>>();
                return new Result { DidSucceed = true, ResponseObject = Trips };
            }

            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }
    }
}
