// Each operation is sent by one rule: name = "Api" + PascalCase words + HTTP method (Get, Post, Put,
// Patch, Delete, Head at the end). Path = "api/" + each word lowercased as its own segment ("V1" -> "v1"),
// except "By" followed by the words that spell (case-insensitively) one of the operation's parameters:
// those become that parameter's URL-escaped value (a parameter spelled twice takes the last place).
// The other simple parameters go into the query string under their own names (nulls skipped); the one
// model parameter is the JSON body. Answers come as {"data": ...}, read through DotRezSafeJsonConvert.
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Models;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    using CancellationToken = System.Threading.CancellationToken;

    /// <summary>
    /// Client of the reservation system's REST operations.
    /// </summary>
    public partial class ApiService : ServiceClient<ApiService>, IApiService
    {
        /// <summary>
        /// The base URI of the service.
        /// </summary>
        public Uri BaseUri { get; set; }

        public JsonSerializerSettings SerializationSettings { get; private set; }

        public JsonSerializerSettings DeserializationSettings { get; private set; }

        public ApiService(Uri baseUri, params DelegatingHandler[] handlers) : base(handlers)
        {
            BaseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            SerializationSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
            };
            DeserializationSettings = new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
            };
        }

        private string P(object value)
        {
            return value as string ?? SafeJsonConvert.SerializeObject(value, SerializationSettings).Trim('"');
        }

        private string E(object value)
        {
            return Uri.EscapeDataString(P(value));
        }

        private async Task<HttpOperationResponse<T>> SendOperationAsync<T, TBody>(string method, string path, object body,
            Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] query)
            where TBody : T
        {
            var url = BaseUri.AbsoluteUri.TrimEnd('/') + "/" + path;
            var queryString = string.Join("&", query.Where(q => q.Value != null)
                .Select(q => q.Name + "=" + E(q.Value)));
            if (queryString.Length > 0)
            {
                url += "?" + queryString;
            }
            var request = new HttpRequestMessage(new HttpMethod(method), url);
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            string requestContent = null;
            if (body != null)
            {
                requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                request.Content = new StringContent(requestContent, Encoding.UTF8, "application/json");
            }

            cancellationToken.ThrowIfCancellationRequested();
            var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
            var responseContent = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                var ex = new HttpOperationException($"Operation returned an invalid status code '{response.StatusCode}'")
                {
                    Request = new HttpRequestMessageWrapper(request, requestContent),
                    Response = new HttpResponseMessageWrapper(response, responseContent),
                    Body = responseContent
                };
                request.Dispose();
                response.Dispose();
                throw ex;
            }

            var result = new HttpOperationResponse<T> { Request = request, Response = response };
            if (!string.IsNullOrWhiteSpace(responseContent))
            {
                try
                {
                    result.Body = DotRezSafeJsonConvert.Instance.DeserializeObject<TBody>(responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    request.Dispose();
                    response.Dispose();
                    throw new SerializationException("Unable to deserialize the response.", responseContent, ex);
                }
            }
            return result;
        }

        public Task<HttpOperationResponse<object>> ApiNskV1AccountPasswordChangePostWithHttpMessagesAsync(AccountChangePasswordRequest request = default(AccountChangePasswordRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/account/password/change", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1AccountPasswordResetPostWithHttpMessagesAsync(AccountForgotPasswordRequest request = default(AccountForgotPasswordRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/account/password/reset", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivityProduct>>> ApiNskV1AddOnsActivitiesAvailablePostWithHttpMessagesAsync(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivitySimpleRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivitySimpleRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivityProduct>, IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ActivityProduct>>("POST", "api/nsk/v1/add/ons/activities/available", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn>> ApiNskV1AddOnsActivitiesPostWithHttpMessagesAsync(SellTokenRequest request = default(SellTokenRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn>("POST", "api/nsk/v1/add/ons/activities", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct>> ApiNskV1AddOnsActivitiesQuotePostWithHttpMessagesAsync(QuoteTokenRequest request = default(QuoteTokenRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct>("POST", "api/nsk/v1/add/ons/activities/quote", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CarProduct>>> ApiNskV1AddOnsCarsAvailablePostWithHttpMessagesAsync(ProductRequest request = default(ProductRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CarProduct>, IList<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CarProduct>>("POST", "api/nsk/v1/add/ons/cars/available", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn>> ApiNskV1AddOnsCarsPostWithHttpMessagesAsync(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SellCarRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SellCarRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn>("POST", "api/nsk/v1/add/ons/cars", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct>> ApiNskV1AddOnsCarsQuotePostWithHttpMessagesAsync(QuoteCarRequest request = default(QuoteCarRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct>("POST", "api/nsk/v1/add/ons/cars/quote", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<IList<HotelProduct>>> ApiNskV1AddOnsHotelsAvailablePostWithHttpMessagesAsync(HotelRequest request = default(HotelRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<HotelProduct>, IList<HotelProduct>>("POST", "api/nsk/v1/add/ons/hotels/available", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn>> ApiNskV1AddOnsHotelsPostWithHttpMessagesAsync(SellHotelRequest request = default(SellHotelRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.AddOn>("POST", "api/nsk/v1/add/ons/hotels", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct>> ApiNskV1AddOnsHotelsQuotePostWithHttpMessagesAsync(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuoteHotelRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuoteHotelRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.QuotedProduct>("POST", "api/nsk/v1/add/ons/hotels/quote", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1AvailabilityLowfarePostWithHttpMessagesAsync(LowFareAvailabilityRequest request = default(LowFareAvailabilityRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/availability/lowfare", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1AvailabilityLowfareSimplePostWithHttpMessagesAsync(LowFareAvailabilitySearchSimpleRequest request = default(LowFareAvailabilitySearchSimpleRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/availability/lowfare/simple", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1AvailabilitySearchPostWithHttpMessagesAsync(AvailabilityRequest request = default(AvailabilityRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/availability/search", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1AvailabilitySearchSimplePostWithHttpMessagesAsync(AvailabilitySimpleRequest request = default(AvailabilitySimpleRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/availability/search/simple", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BarCodeByRecordLocatorGetWithHttpMessagesAsync(string recordLocator, string data = default(string), string hmac = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bar/code/{E(recordLocator)}", null, customHeaders, cancellationToken, ("data", data), ("hmac", hmac));

        public Task<HttpOperationResponse<IList<ActivityProduct>>> ApiNskV1BookingAddOnsActivitiesGetWithHttpMessagesAsync(string vendorCode = default(string), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<ActivityProduct>, IList<ActivityProduct>>("GET", "api/nsk/v1/booking/add/ons/activities", null, customHeaders, cancellationToken, ("vendorCode", vendorCode), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<IList<CarProduct>>> ApiNskV1BookingAddOnsCarsGetWithHttpMessagesAsync(string vendorCode = default(string), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<CarProduct>, IList<CarProduct>>("GET", "api/nsk/v1/booking/add/ons/cars", null, customHeaders, cancellationToken, ("vendorCode", vendorCode), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<IList<HotelProduct>>> ApiNskV1BookingAddOnsHotelsGetWithHttpMessagesAsync(string vendorCode = default(string), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<HotelProduct>, IList<HotelProduct>>("GET", "api/nsk/v1/booking/add/ons/hotels", null, customHeaders, cancellationToken, ("vendorCode", vendorCode), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<IList<InsuranceProduct>>> ApiNskV1BookingAddOnsInsuranceGetWithHttpMessagesAsync(string vendorCode = default(string), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<InsuranceProduct>, IList<InsuranceProduct>>("GET", "api/nsk/v1/booking/add/ons/insurance", null, customHeaders, cancellationToken, ("vendorCode", vendorCode), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddOnsInsurancePostWithHttpMessagesAsync(SellInsuranceRequest request = default(SellInsuranceRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/add/ons/insurance", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyCustomerPatchWithHttpMessagesAsync(string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/addons/{E(addOnKey)}/customer", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyCustomerPutWithHttpMessagesAsync(string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Consumer), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/addons/{E(addOnKey)}/customer", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyDeleteWithHttpMessagesAsync(string addOnKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/addons/{E(addOnKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyGetWithHttpMessagesAsync(string addOnKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/addons/{E(addOnKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPatchWithHttpMessagesAsync(string addOnKey, string participantKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/addons/{E(addOnKey)}/participants/{E(participantKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyParticipantsByParticipantKeyPutWithHttpMessagesAsync(string addOnKey, string participantKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderParticipantUpdateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/addons/{E(addOnKey)}/participants/{E(participantKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyPaymentsGetWithHttpMessagesAsync(string addOnKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/addons/{E(addOnKey)}/payments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyPaymentsPostWithHttpMessagesAsync(string addOnKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderPaymentBase request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.OrderPaymentBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/addons/{E(addOnKey)}/payments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyPreCancelGetWithHttpMessagesAsync(string addOnKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/addons/{E(addOnKey)}/pre/cancel", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeySyncPutWithHttpMessagesAsync(string addOnKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/addons/{E(addOnKey)}/sync", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsByAddOnKeyValidationGetWithHttpMessagesAsync(string addOnKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/addons/{E(addOnKey)}/validation", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/addons", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingAddonsPaymentsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/addons/payments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingBarcodeGetWithHttpMessagesAsync(string data = default(string), string hmac = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/barcode", null, customHeaders, cancellationToken, ("data", data), ("hmac", hmac));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPassengerByPassengerKeyGetWithHttpMessagesAsync(string journeyKey, string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/boardingpasses/journey/{E(journeyKey)}/passenger/{E(passengerKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingBoardingpassesJourneyByJourneyKeyPostWithHttpMessagesAsync(string journeyKey, BoardingPassFilterRequest request = default(BoardingPassFilterRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/boardingpasses/journey/{E(journeyKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPassengerByPassengerKeyGetWithHttpMessagesAsync(string segmentKey, string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/boardingpasses/segment/{E(segmentKey)}/passenger/{E(passengerKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingBoardingpassesSegmentBySegmentKeyPostWithHttpMessagesAsync(string segmentKey, BoardingPassPassengerFilterRequest request = default(BoardingPassPassengerFilterRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/boardingpasses/segment/{E(segmentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinJourneyByJourneyKeyDeleteWithHttpMessagesAsync(string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/checkin/journey/{E(journeyKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinJourneyByJourneyKeyPostWithHttpMessagesAsync(string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/checkin/journey/{E(journeyKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinJourneyByJourneyKeyRequirementsGetWithHttpMessagesAsync(string journeyKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/checkin/journey/{E(journeyKey)}/requirements", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinJourneyByJourneyKeyStatusGetWithHttpMessagesAsync(string journeyKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/checkin/journey/{E(journeyKey)}/status", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinSegmentBySegmentKeyDeleteWithHttpMessagesAsync(string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/checkin/segment/{E(segmentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinSegmentBySegmentKeyPostWithHttpMessagesAsync(string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/checkin/segment/{E(segmentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinSegmentBySegmentKeyRequirementsGetWithHttpMessagesAsync(string segmentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/checkin/segment/{E(segmentKey)}/requirements", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGetWithHttpMessagesAsync(string segmentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/checkin/segment/{E(segmentKey)}/status", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCommentsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/comments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingCommentsPostWithHttpMessagesAsync(BookingCommentsRequest request = default(BookingCommentsRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/comments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodeDeleteWithHttpMessagesAsync(string contactTypeCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodeGetWithHttpMessagesAsync(string contactTypeCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodePatchWithHttpMessagesAsync(string contactTypeCode, DeltaMapperContactBase request = default(DeltaMapperContactBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeDeleteWithHttpMessagesAsync(string contactTypeCode, string phoneNumberType, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}/phone/numbers/{E(phoneNumberType)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypeGetWithHttpMessagesAsync(string contactTypeCode, string phoneNumberType, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}/phone/numbers/{E(phoneNumberType)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersByPhoneNumberTypePutWithHttpMessagesAsync(string contactTypeCode, string phoneNumberType, PhoneNumberBase request = default(PhoneNumberBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}/phone/numbers/{E(phoneNumberType)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersGetWithHttpMessagesAsync(string contactTypeCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}/phone/numbers", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodePhoneNumbersPostWithHttpMessagesAsync(string contactTypeCode, PhoneNumber request = default(PhoneNumber), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}/phone/numbers", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsByContactTypeCodePutWithHttpMessagesAsync(string contactTypeCode, ContactRequest request = default(ContactRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/contacts/{E(contactTypeCode)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/contacts", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsPostWithHttpMessagesAsync(Contact request = default(Contact), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/contacts", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsPrimaryDeleteWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/nsk/v1/booking/contacts/primary", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsPrimaryGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/contacts/primary", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsPrimaryPatchWithHttpMessagesAsync(DeltaMapperContactBase request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", "api/nsk/v1/booking/contacts/primary", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsPrimaryPostWithHttpMessagesAsync(ContactRequest request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/contacts/primary", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingContactsPrimaryPutWithHttpMessagesAsync(ContactRequest request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", "api/nsk/v1/booking/contacts/primary", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingDividePostWithHttpMessagesAsync(DivideRequest request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/divide", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFareRulesFareByFareKeyGetWithHttpMessagesAsync(string fareKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/fare/rules/fare/{E(fareKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFareRulesGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/fare/rules", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFareRulesJourneyByJourneyKeyGetWithHttpMessagesAsync(string journeyKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/fare/rules/journey/{E(journeyKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFareRulesSegmentBySegmentKeyGetWithHttpMessagesAsync(string segmentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/fare/rules/segment/{E(segmentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFeeByFeeKeyDeleteWithHttpMessagesAsync(string feeKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/fee/{E(feeKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFeeByFeeKeyPutWithHttpMessagesAsync(string feeKey, FeeRequestBase request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/fee/{E(feeKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFeeGetWithHttpMessagesAsync(string passengerKey = default, string origin = default, string collectedCurrencyCode = default, string feeCode = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/fee", null, customHeaders, cancellationToken, ("passengerKey", passengerKey), ("origin", origin), ("collectedCurrencyCode", collectedCurrencyCode), ("feeCode", feeCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingFeePostWithHttpMessagesAsync(CommitPassengerFeeRequest request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/fee", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingHistoryFlightMoveGetWithHttpMessagesAsync(string lastPageKey = default, int? pageSize = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/history/flight/move", null, customHeaders, cancellationToken, ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingHistoryGetWithHttpMessagesAsync(string eventParameter = default, string lastPageKey = default, int? pageSize = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/history", null, customHeaders, cancellationToken, ("eventParameter", eventParameter), ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingHistorySeatAssignmentGetWithHttpMessagesAsync(string eventParameter = default, string lastPageKey = default, int? pageSize = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/history/seat/assignment", null, customHeaders, cancellationToken, ("eventParameter", eventParameter), ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingHistorySegmentChangeGetWithHttpMessagesAsync(string eventParameter = default, string lastPageKey = default, int? pageSize = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/history/segment/change", null, customHeaders, cancellationToken, ("eventParameter", eventParameter), ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingHoldAvailableGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/hold/available", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysByJourneyKeyDeleteWithHttpMessagesAsync(string journeyKey, CancelJourneyRequest request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/journeys/{E(journeyKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysByJourneyKeyGetWithHttpMessagesAsync(string journeyKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/journeys/{E(journeyKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyDeleteWithHttpMessagesAsync(string journeyKey, string passengerKey, string baggageKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/journeys/{E(journeyKey)}/passengers/{E(passengerKey)}/baggage/{E(baggageKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageByBaggageKeyGetWithHttpMessagesAsync(string journeyKey, string passengerKey, string baggageKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/journeys/{E(journeyKey)}/passengers/{E(passengerKey)}/baggage/{E(baggageKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggageGetWithHttpMessagesAsync(string journeyKey, string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/journeys/{E(journeyKey)}/passengers/{E(passengerKey)}/baggage", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysByJourneyKeyPassengersByPassengerKeyBaggagePostWithHttpMessagesAsync(string journeyKey, string passengerKey, PassengerBagRequest request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/journeys/{E(journeyKey)}/passengers/{E(passengerKey)}/baggage", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysDeleteWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/nsk/v1/booking/journeys", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingJourneysGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/journeys", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersBreakdownByTypeGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/passengers/breakdown/by/type", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersBreakdownGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/passengers/breakdown", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyDeleteWithHttpMessagesAsync(string passengerKey, string addressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/addresses/{E(addressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyGetWithHttpMessagesAsync(string passengerKey, string addressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/addresses/{E(addressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPatchWithHttpMessagesAsync(string passengerKey, string addressKey, PassengerAddressEditRequest request = default(PassengerAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/addresses/{E(addressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyAddressesByAddressKeyPutWithHttpMessagesAsync(string passengerKey, string addressKey, PassengerAddressEditRequest request = default(PassengerAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/addresses/{E(addressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyAddressesGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/addresses", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyAddressesPostWithHttpMessagesAsync(string passengerKey, PassengerAddressCreateRequest request = default(PassengerAddressCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/addresses", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyBaggageByBaggageKeyGetWithHttpMessagesAsync(string passengerKey, string baggageKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/baggage/{E(baggageKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyBaggageGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/baggage", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyBreakdownGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/breakdown", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyDeleteWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/documents/{E(travelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyGetWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/documents/{E(travelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPatchWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/documents/{E(travelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyDocumentsByTravelDocumentKeyPutWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/documents/{E(travelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyDocumentsGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/documents", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyDocumentsPostWithHttpMessagesAsync(string passengerKey, TravelDocumentCreateRequest request = default(TravelDocumentCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/documents", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantDeleteWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyDeleteWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant/documents/{E(travelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyGetWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant/documents/{E(travelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPatchWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant/documents/{E(travelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsByTravelDocumentKeyPutWithHttpMessagesAsync(string passengerKey, string travelDocumentKey, TravelDocumentEditRequest request = default(TravelDocumentEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant/documents/{E(travelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant/documents", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantDocumentsPostWithHttpMessagesAsync(string passengerKey, TravelDocumentCreateRequest request = default(TravelDocumentCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant/documents", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantPatchWithHttpMessagesAsync(string passengerKey, DeltaMapperInfant request = default(DeltaMapperInfant), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantPostWithHttpMessagesAsync(string passengerKey, PassengerInfant request = default(PassengerInfant), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyInfantPutWithHttpMessagesAsync(string passengerKey, PassengerInfant request = default(PassengerInfant), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/infant", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyPatchWithHttpMessagesAsync(string passengerKey, PassengerBase request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/booking/passengers/{E(passengerKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeyPutWithHttpMessagesAsync(string passengerKey, PassengerBase request = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/booking/passengers/{E(passengerKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyDeleteWithHttpMessagesAsync(string passengerKey, string unitKey, bool? waiveFee = default(bool?), bool? ignoreSeatSsrs = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/seats/{E(unitKey)}", null, customHeaders, cancellationToken, ("waiveFee", waiveFee), ("ignoreSeatSsrs", ignoreSeatSsrs));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyGetWithHttpMessagesAsync(string passengerKey, string unitKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/seats/{E(unitKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeySeatsByUnitKeyPostWithHttpMessagesAsync(string passengerKey, string unitKey, AddUnitConfig request = default(AddUnitConfig), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/seats/{E(unitKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersByPassengerKeySeatsGetWithHttpMessagesAsync(string passengerKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/passengers/{E(passengerKey)}/seats", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPassengersGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/passengers", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsAvailableGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/payments/available", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsBookingCreditGetWithHttpMessagesAsync(string currencyCode = default(string), string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, CreditAccount>("GET", "api/nsk/v1/booking/payments/booking/credit", null, customHeaders, cancellationToken, ("currencyCode", currencyCode), ("recordLocator", recordLocator), ("emailAddress", emailAddress), ("destination", destination), ("origin", origin), ("firstName", firstName), ("lastName", lastName), ("agentName", agentName), ("contactCustomerNumber", contactCustomerNumber), ("creditCardNumber", creditCardNumber), ("customerNumber", customerNumber), ("documentDocumentNumber", documentDocumentNumber), ("documentDocumentTypeCode", documentDocumentTypeCode), ("flightNumber", flightNumber), ("osTag", osTag), ("phoneNumber", phoneNumber), ("osTagEndDate", osTagEndDate), ("osTagStartDate", osTagStartDate), ("departureDate", departureDate));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsBookingCreditPostWithHttpMessagesAsync(ApplyBookingCreditRequest request = default(ApplyBookingCreditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments/booking/credit", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsByPaymentKeyDeleteWithHttpMessagesAsync(string paymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/payments/{E(paymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsByPaymentKeyGetWithHttpMessagesAsync(string paymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/payments/{E(paymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsByPaymentMethodDccGetWithHttpMessagesAsync(string paymentMethod, double? amount = default(double?), string accountNumber = default(string), string quotedCurrencyCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, DirectCurrencyConversionAvailability>("GET", $"api/nsk/v1/booking/payments/{E(paymentMethod)}/dcc", null, customHeaders, cancellationToken, ("amount", amount), ("accountNumber", accountNumber), ("quotedCurrencyCode", quotedCurrencyCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsCreditGetWithHttpMessagesAsync(string referenceNumber = default(string), string currencyCode = default(string), string type = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/payments/credit", null, customHeaders, cancellationToken, ("referenceNumber", referenceNumber), ("currencyCode", currencyCode), ("type", type));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsCreditPostWithHttpMessagesAsync(ApplyCreditAccountRequest request = default(ApplyCreditAccountRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments/credit", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsCustomerCreditGetWithHttpMessagesAsync(string currencyCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/payments/customer/credit", null, customHeaders, cancellationToken, ("currencyCode", currencyCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsCustomerCreditPostWithHttpMessagesAsync(ApplyCreditRequest request = default(ApplyCreditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments/customer/credit", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsDccByDccKeyPostWithHttpMessagesAsync(string dccKey, DccRequestBase request = default(DccRequestBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/payments/dcc/{E(dccKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsFeesByFeeCodeGetWithHttpMessagesAsync(string feeCode, double? amount = default(double?), string currencyCode = default(string), string collectedCurrencyCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, PaymentFeeResponse>("GET", $"api/nsk/v1/booking/payments/fees/{E(feeCode)}", null, customHeaders, cancellationToken, ("amount", amount), ("currencyCode", currencyCode), ("collectedCurrencyCode", collectedCurrencyCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, List<Payment>>("GET", "api/nsk/v1/booking/payments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsMccByCurrencyCodePostWithHttpMessagesAsync(string currencyCode, PaymentMethodRequest request = default(PaymentMethodRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/payments/mcc/{E(currencyCode)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsMccByCurrencyCodeStoredPaymentByStoredPaymentKeyPostWithHttpMessagesAsync(string currencyCode, string storedPaymentKey, PaymentRequest request = default(PaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/payments/mcc/{E(currencyCode)}/stored/payment/{E(storedPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsOrganizationCreditGetWithHttpMessagesAsync(string currencyCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/payments/organization/credit", null, customHeaders, cancellationToken, ("currencyCode", currencyCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsOrganizationCreditPostWithHttpMessagesAsync(ApplyCreditRequest request = default(ApplyCreditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments/organization/credit", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsPostWithHttpMessagesAsync(PaymentMethodRequest request = default(PaymentMethodRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsRefundsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/payments/refunds", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsRefundsPostWithHttpMessagesAsync(PaymentRefundRequest request = default(PaymentRefundRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments/refunds", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsStoredPaymentByStoredPaymentKeyPostWithHttpMessagesAsync(string storedPaymentKey, PaymentRequest request = default(PaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/payments/stored/payment/{E(storedPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsThreeDSecurePostWithHttpMessagesAsync(ThreeDSecurePaymentMethodRequest request = default(ThreeDSecurePaymentMethodRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments/three/d/secure", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsVoucherGetWithHttpMessagesAsync(string referenceCode = default(string), bool? overrideRestrictions = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/payments/voucher", null, customHeaders, cancellationToken, ("referenceCode", referenceCode), ("overrideRestrictions", overrideRestrictions));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPaymentsVoucherPostWithHttpMessagesAsync(VoucherPaymentRequest request = default(VoucherPaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/payments/voucher", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPointOfSalePatchWithHttpMessagesAsync(BookingPointOfSale request = default(BookingPointOfSale), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", "api/nsk/v1/booking/point/of/sale", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPointOfSalePutWithHttpMessagesAsync(BookingPointOfSale request = default(BookingPointOfSale), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", "api/nsk/v1/booking/point/of/sale", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPostWithHttpMessagesAsync(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPromotionDeleteWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/nsk/v1/booking/promotion", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPromotionPostWithHttpMessagesAsync(PromotionRequest request = default(PromotionRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/promotion", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPromotionPutWithHttpMessagesAsync(PromotionRequest request = default(PromotionRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", "api/nsk/v1/booking/promotion", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingPutWithHttpMessagesAsync(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", "api/nsk/v1/booking", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingQueueDeleteWithHttpMessagesAsync(BookingQueueRequest request = default(BookingQueueRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/nsk/v1/booking/queue", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingQueuePostWithHttpMessagesAsync(BookingQueueRequest request = default(BookingQueueRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/queue", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingResetDeleteWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/nsk/v1/booking/reset", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingRetrieveByBookingKeyGetWithHttpMessagesAsync(string bookingKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/retrieve/{E(bookingKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingRetrieveByRecordLocatorByRecordLocatorGetWithHttpMessagesAsync(string recordLocator, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/retrieve/by/record/locator/{E(recordLocator)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingRetrieveGetWithHttpMessagesAsync(string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/retrieve", null, customHeaders, cancellationToken, ("recordLocator", recordLocator), ("emailAddress", emailAddress), ("destination", destination), ("origin", origin), ("firstName", firstName), ("lastName", lastName), ("agentName", agentName), ("contactCustomerNumber", contactCustomerNumber), ("creditCardNumber", creditCardNumber), ("customerNumber", customerNumber), ("documentDocumentNumber", documentDocumentNumber), ("documentDocumentTypeCode", documentDocumentTypeCode), ("flightNumber", flightNumber), ("osTag", osTag), ("phoneNumber", phoneNumber), ("osTagEndDate", osTagEndDate), ("osTagStartDate", osTagStartDate), ("departureDate", departureDate));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSeatmapsGetWithHttpMessagesAsync(bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/seatmaps", null, customHeaders, cancellationToken, ("includeSeatFees", includeSeatFees), ("includePropertyLookup", includePropertyLookup), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSeatmapsJourneyByJourneyKeyGetWithHttpMessagesAsync(string journeyKey, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/seatmaps/journey/{E(journeyKey)}", null, customHeaders, cancellationToken, ("includeSeatFees", includeSeatFees), ("includePropertyLookup", includePropertyLookup), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSeatmapsSegmentBySegmentKeyGetWithHttpMessagesAsync(string segmentKey, bool? includeSeatFees = default(bool?), bool? includePropertyLookup = default(bool?), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/seatmaps/segment/{E(segmentKey)}", null, customHeaders, cancellationToken, ("includeSeatFees", includeSeatFees), ("includePropertyLookup", includePropertyLookup), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyJourneyByJourneyKeyPostWithHttpMessagesAsync(string primaryPassengerKey, string journeyKey, AutoAssignRequest request = default(AutoAssignRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/seats/auto/{E(primaryPassengerKey)}/journey/{E(journeyKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSeatsAutoByPrimaryPassengerKeyPostWithHttpMessagesAsync(string primaryPassengerKey, AutoAssignRequest request = default(AutoAssignRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/seats/auto/{E(primaryPassengerKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSeatsAutoByPrimaryPassengerKeySegmentBySegmentKeyPostWithHttpMessagesAsync(string primaryPassengerKey, string segmentKey, AutoAssignRequest request = default(AutoAssignRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/seats/auto/{E(primaryPassengerKey)}/segment/{E(segmentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsAvailabilityPostWithHttpMessagesAsync(SsrAvailabilityRequest request = default(SsrAvailabilityRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/ssrs/availability", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsBySsrKeyDeleteWithHttpMessagesAsync(string ssrKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/booking/ssrs/{E(ssrKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsBySsrKeyGetWithHttpMessagesAsync(string ssrKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/booking/ssrs/{E(ssrKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsBySsrKeyPostWithHttpMessagesAsync(string ssrKey, SingleSsrByKeyRequest request = default(SingleSsrByKeyRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/booking/ssrs/{E(ssrKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/ssrs", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsManualDeleteWithHttpMessagesAsync(PassengerSsrKey request = default(PassengerSsrKey), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/nsk/v1/booking/ssrs/manual", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsManualPostWithHttpMessagesAsync(SsrsRequest request = default(SsrsRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/ssrs/manual", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingSsrsPostWithHttpMessagesAsync(SsrByKeysRequest request = default(SsrByKeysRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/booking/ssrs", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingStatusGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/booking/status", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByBookingKeyHistoryFlightMoveGetWithHttpMessagesAsync(string bookingKey, string lastPageKey = default(string), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/{E(bookingKey)}/history/flight/move", null, customHeaders, cancellationToken, ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByBookingKeyHistoryGetWithHttpMessagesAsync(string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/{E(bookingKey)}/history", null, customHeaders, cancellationToken, ("eventParameter", eventParameter), ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByBookingKeyHistorySeatAssignmentGetWithHttpMessagesAsync(string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/{E(bookingKey)}/history/seat/assignment", null, customHeaders, cancellationToken, ("eventParameter", eventParameter), ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByBookingKeyHistorySegmentChangeGetWithHttpMessagesAsync(string bookingKey, string eventParameter = default(string), string lastPageKey = default(string), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/{E(bookingKey)}/history/segment/change", null, customHeaders, cancellationToken, ("eventParameter", eventParameter), ("lastPageKey", lastPageKey), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByBookingKeyQueueDeleteWithHttpMessagesAsync(string bookingKey, BookingQueueRequest request = default(BookingQueueRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/bookings/{E(bookingKey)}/queue", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByBookingKeyQueueHistoryPostWithHttpMessagesAsync(string bookingKey, BookingQueueHistoryRequest request = default(BookingQueueHistoryRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/bookings/{E(bookingKey)}/queue/history", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByBookingKeyQueuePostWithHttpMessagesAsync(string bookingKey, BookingQueueRequest request = default(BookingQueueRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/bookings/{E(bookingKey)}/queue", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByRecordLocatorCommentsPostWithHttpMessagesAsync(string recordLocator, System.Collections.Generic.IList<BookingCommentRequest> comments = default(System.Collections.Generic.IList<BookingCommentRequest>), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/bookings/{E(recordLocator)}/comments", comments, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByRecordLocatorGetWithHttpMessagesAsync(string recordLocator, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/{E(recordLocator)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsByRecordLocatorNotificationPostWithHttpMessagesAsync(string recordLocator, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/bookings/{E(recordLocator)}/notification", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyDeleteWithHttpMessagesAsync(string recordLocator, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/journey/{E(journeyKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyPostWithHttpMessagesAsync(string recordLocator, string journeyKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/journey/{E(journeyKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyRequirementsGetWithHttpMessagesAsync(string recordLocator, string journeyKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/journey/{E(journeyKey)}/requirements", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetWithHttpMessagesAsync(string recordLocator, string journeyKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/journey/{E(journeyKey)}/status", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyDeleteWithHttpMessagesAsync(string recordLocator, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/segment/{E(segmentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyPostWithHttpMessagesAsync(string recordLocator, string segmentKey, CheckinPassengersRequest request = default(CheckinPassengersRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/segment/{E(segmentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyRequirementsGetWithHttpMessagesAsync(string recordLocator, string segmentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/segment/{E(segmentKey)}/requirements", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetWithHttpMessagesAsync(string recordLocator, string segmentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/checkin/{E(recordLocator)}/segment/{E(segmentKey)}/status", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsGetWithHttpMessagesAsync(string recordLocator = default(string), string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), System.DateTime? osTagEndDate = default(System.DateTime?), System.DateTime? osTagStartDate = default(System.DateTime?), System.DateTime? departureDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings", null, customHeaders, cancellationToken, ("recordLocator", recordLocator), ("emailAddress", emailAddress), ("destination", destination), ("origin", origin), ("firstName", firstName), ("lastName", lastName), ("agentName", agentName), ("contactCustomerNumber", contactCustomerNumber), ("creditCardNumber", creditCardNumber), ("customerNumber", customerNumber), ("documentDocumentNumber", documentDocumentNumber), ("documentDocumentTypeCode", documentDocumentTypeCode), ("flightNumber", flightNumber), ("osTag", osTag), ("phoneNumber", phoneNumber), ("osTagEndDate", osTagEndDate), ("osTagStartDate", osTagStartDate), ("departureDate", departureDate));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsQuotePostWithHttpMessagesAsync(ItineraryQuoteRequest request = default(ItineraryQuoteRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/bookings/quote", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByAgencyGetWithHttpMessagesAsync(string organizationCode = default(string), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/agency", null, customHeaders, cancellationToken, ("organizationCode", organizationCode), ("firstName", firstName), ("lastName", lastName), ("phoneticSearch", phoneticSearch), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByAgentCodeGetWithHttpMessagesAsync(string agentCode = default(string), string domainCode = default(string), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/search/{E(agentCode)}", null, customHeaders, cancellationToken, ("domainCode", domainCode), ("firstName", firstName), ("lastName", lastName), ("phoneticSearch", phoneticSearch), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByAgentGetWithHttpMessagesAsync(long? agentId = default(long?), string firstName = default(string), string lastName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/agent", null, customHeaders, cancellationToken, ("agentId", agentId), ("firstName", firstName), ("lastName", lastName), ("phoneticSearch", phoneticSearch), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByBagTagGetWithHttpMessagesAsync(string bagTag = default(string), System.DateTime? startUtc = default(System.DateTime?), System.DateTime? endUtc = default(System.DateTime?), int? pageSize = default(int?), bool? searchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/search/{E(bagTag)}", null, customHeaders, cancellationToken, ("startUtc", startUtc), ("endUtc", endUtc), ("pageSize", pageSize), ("searchArchive", searchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByContactCustomerNumberGetWithHttpMessagesAsync(string contactCustomerNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/search/{E(contactCustomerNumber)}", null, customHeaders, cancellationToken, ("agentId", agentId), ("organizationCode", organizationCode), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByContactGetWithHttpMessagesAsync(string firstName = default(string), string lastName = default(string), string recordLocator = default(string), string phoneNumber = default(string), string emailAddress = default(string), string sourceOrganization = default(string), string organizationCode = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/contact", null, customHeaders, cancellationToken, ("firstName", firstName), ("lastName", lastName), ("recordLocator", recordLocator), ("phoneNumber", phoneNumber), ("emailAddress", emailAddress), ("sourceOrganization", sourceOrganization), ("organizationCode", organizationCode), ("organizationGroupCode", organizationGroupCode), ("searchArchive", searchArchive), ("pageSize", pageSize));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByCreditCardGetWithHttpMessagesAsync(string creditCardNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/credit/card", null, customHeaders, cancellationToken, ("creditCardNumber", creditCardNumber), ("agentId", agentId), ("organizationCode", organizationCode), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByCustomerNumberGetWithHttpMessagesAsync(string customerNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/search/{E(customerNumber)}", null, customHeaders, cancellationToken, ("agentId", agentId), ("organizationCode", organizationCode), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByDateGetWithHttpMessagesAsync(System.DateTime? startDateUtc = default(System.DateTime?), System.DateTime? endDateUtc = default(System.DateTime?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/date", null, customHeaders, cancellationToken, ("startDateUtc", startDateUtc), ("endDateUtc", endDateUtc), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByDocumentGetWithHttpMessagesAsync(string documentDocumentNumber = default(string), string documentDocumentTypeCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/document", null, customHeaders, cancellationToken, ("documentDocumentNumber", documentDocumentNumber), ("documentDocumentTypeCode", documentDocumentTypeCode), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByEmailGetWithHttpMessagesAsync(string emailAddress = default(string), long? agentId = default(long?), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/email", null, customHeaders, cancellationToken, ("emailAddress", emailAddress), ("agentId", agentId), ("phoneticSearch", phoneticSearch), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByLastNameGetWithHttpMessagesAsync(string lastName = default(string), string firstName = default(string), bool? phoneticSearch = default(bool?), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/search/{E(lastName)}", null, customHeaders, cancellationToken, ("firstName", firstName), ("phoneticSearch", phoneticSearch), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByPhoneGetWithHttpMessagesAsync(string phoneNumber = default(string), long? agentId = default(long?), string organizationCode = default(string), int? filtersPageSize = default(int?), string filtersFlightNumber = default(string), System.DateTime? filtersDepartureDate = default(System.DateTime?), string filtersDestination = default(string), string filtersOrigin = default(string), string filtersSourceOrganization = default(string), string filtersOrganizationGroupCode = default(string), bool? filtersSearchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/phone", null, customHeaders, cancellationToken, ("phoneNumber", phoneNumber), ("agentId", agentId), ("organizationCode", organizationCode), ("filtersPageSize", filtersPageSize), ("filtersFlightNumber", filtersFlightNumber), ("filtersDepartureDate", filtersDepartureDate), ("filtersDestination", filtersDestination), ("filtersOrigin", filtersOrigin), ("filtersSourceOrganization", filtersSourceOrganization), ("filtersOrganizationGroupCode", filtersOrganizationGroupCode), ("filtersSearchArchive", filtersSearchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByRecordLocatorGetWithHttpMessagesAsync(string recordLocator = default(string), int? pageSize = default(int?), string sourceOrganization = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/bookings/search/{E(recordLocator)}", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("sourceOrganization", sourceOrganization), ("organizationGroupCode", organizationGroupCode), ("searchArchive", searchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1BookingsSearchByThirdPartyRecordLocatorGetWithHttpMessagesAsync(string systemCode = default(string), long? agentId = default(long?), string organizationCode = default(string), string recordLocator = default(string), int? pageSize = default(int?), string sourceOrganization = default(string), string organizationGroupCode = default(string), bool? searchArchive = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/bookings/search/by/third/party/record/locator", null, customHeaders, cancellationToken, ("systemCode", systemCode), ("agentId", agentId), ("organizationCode", organizationCode), ("recordLocator", recordLocator), ("pageSize", pageSize), ("sourceOrganization", sourceOrganization), ("organizationGroupCode", organizationGroupCode), ("searchArchive", searchArchive));

        public Task<HttpOperationResponse<object>> ApiNskV1CurrencyConverterGetWithHttpMessagesAsync(string fromCurrencyCode = default(string), string toCurrencyCode = default(string), double? amount = default(double?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/currency/converter", null, customHeaders, cancellationToken, ("fromCurrencyCode", fromCurrencyCode), ("toCurrencyCode", toCurrencyCode), ("amount", amount));

        public Task<HttpOperationResponse<object>> ApiNskV1FareRulesByFareKeyGetWithHttpMessagesAsync(string fareKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/fare/rules/{E(fareKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ManifestByLegKeyPassengerDetailsGetWithHttpMessagesAsync(string legKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/manifest/{E(legKey)}/passenger/details", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ManifestByLegKeyPassengerSeatAssignmentsGetWithHttpMessagesAsync(string legKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/manifest/{E(legKey)}/passenger/seat/assignments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ManifestByLegKeyPostWithHttpMessagesAsync(string legKey, ManifestRequestBase request = default(ManifestRequestBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/manifest/{E(legKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ManifestGetWithHttpMessagesAsync(string origin = default(string), string destination = default(string), System.DateTime? beginDate = default(System.DateTime?), string identifier = default(string), string carrierCode = default(string), string flightType = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/manifest", null, customHeaders, cancellationToken, ("origin", origin), ("destination", destination), ("beginDate", beginDate), ("identifier", identifier), ("carrierCode", carrierCode), ("flightType", flightType));

        public Task<HttpOperationResponse<object>> ApiNskV1OrganizationsByOrganizationCodeGetWithHttpMessagesAsync(string organizationCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/organizations/{E(organizationCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1OrganizationsGetWithHttpMessagesAsync(string organizationCode = default(string), string type = default(string), string status = default(string), string parentOrganizationCode = default(string), string companyName = default(string), string city = default(string), string postalCode = default(string), string lastOrganizationCode = default(string), int? pageSize = default(int?), string matchCriteriaOrganizationCode = default(string), string matchCriteriaParentOrganizationCode = default(string), string matchCriteriaCompanyName = default(string), string matchCriteriaCity = default(string), string matchCriteriaPostalCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/organizations", null, customHeaders, cancellationToken, ("organizationCode", organizationCode), ("type", type), ("status", status), ("parentOrganizationCode", parentOrganizationCode), ("companyName", companyName), ("city", city), ("postalCode", postalCode), ("lastOrganizationCode", lastOrganizationCode), ("pageSize", pageSize), ("matchCriteriaOrganizationCode", matchCriteriaOrganizationCode), ("matchCriteriaParentOrganizationCode", matchCriteriaParentOrganizationCode), ("matchCriteriaCompanyName", matchCriteriaCompanyName), ("matchCriteriaCity", matchCriteriaCity), ("matchCriteriaPostalCode", matchCriteriaPostalCode));

        public Task<HttpOperationResponse<object>> ApiNskV1OrganizationsGroupsByOrganizationGroupCodeGetWithHttpMessagesAsync(string organizationGroupCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/organizations/groups/{E(organizationGroupCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1OrganizationsGroupsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/organizations/groups", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyDeleteWithHttpMessagesAsync(string personKey, string personAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/addresses/{E(personAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyGetWithHttpMessagesAsync(string personKey, string personAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/addresses/{E(personAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPatchWithHttpMessagesAsync(string personKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/addresses/{E(personAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAddressesByPersonAddressKeyPutWithHttpMessagesAsync(string personKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/addresses/{E(personAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAddressesGetWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/addresses", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAddressesPostWithHttpMessagesAsync(string personKey, PersonAddressCreateRequest request = default(PersonAddressCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/addresses", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyDeleteWithHttpMessagesAsync(string personKey, string personAliasKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/aliases/{E(personAliasKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyGetWithHttpMessagesAsync(string personKey, string personAliasKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/aliases/{E(personAliasKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPatchWithHttpMessagesAsync(string personKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/aliases/{E(personAliasKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAliasesByPersonAliasKeyPutWithHttpMessagesAsync(string personKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/aliases/{E(personAliasKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAliasesGetWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/aliases", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyAliasesPostWithHttpMessagesAsync(string personKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/aliases", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyDeleteWithHttpMessagesAsync(string personKey, string personCommentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/comments/{E(personCommentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyGetWithHttpMessagesAsync(string personKey, string personCommentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/comments/{E(personCommentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPatchWithHttpMessagesAsync(string personKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/comments/{E(personCommentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyCommentsByPersonCommentKeyPutWithHttpMessagesAsync(string personKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/comments/{E(personCommentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyCommentsGetWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/comments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyCommentsPostWithHttpMessagesAsync(string personKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/comments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyDeleteWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyDeleteWithHttpMessagesAsync(string personKey, string personEmailAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/emails/{E(personEmailAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyGetWithHttpMessagesAsync(string personKey, string personEmailAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/emails/{E(personEmailAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPatchWithHttpMessagesAsync(string personKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/emails/{E(personEmailAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyEmailsByPersonEmailAddressKeyPutWithHttpMessagesAsync(string personKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/emails/{E(personEmailAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyEmailsGetWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/emails", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyEmailsPostWithHttpMessagesAsync(string personKey, PersonEmailCreateRequest request = default(PersonEmailCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/emails", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyGetWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyDeleteWithHttpMessagesAsync(string personKey, string personInformationKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/information/{E(personInformationKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyGetWithHttpMessagesAsync(string personKey, string personInformationKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/information/{E(personInformationKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPatchWithHttpMessagesAsync(string personKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/information/{E(personInformationKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyInformationByPersonInformationKeyPutWithHttpMessagesAsync(string personKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/information/{E(personInformationKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyInformationGetWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/information", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyInformationPostWithHttpMessagesAsync(string personKey, PersonInformationCreateRequest request = default(PersonInformationCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/information", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPatchWithHttpMessagesAsync(string personKey, PersonEditRequest request = default(PersonEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyDeleteWithHttpMessagesAsync(System.String personKey, System.String personPhoneNumberKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/phone/numbers/{E(personPhoneNumberKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyGetWithHttpMessagesAsync(string personKey, string personPhoneNumberKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/phone/numbers/{E(personPhoneNumberKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPatchWithHttpMessagesAsync(System.String personKey, System.String personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/phone/numbers/{E(personPhoneNumberKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPhoneNumbersByPersonPhoneNumberKeyPutWithHttpMessagesAsync(string personKey, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/phone/numbers/{E(personPhoneNumberKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPhoneNumbersGetWithHttpMessagesAsync(string personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/phone/numbers", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPhoneNumbersPostWithHttpMessagesAsync(string personKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/phone/numbers", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyDeleteWithHttpMessagesAsync(System.String personKey, System.String personPreferenceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/preferences/{E(personPreferenceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyGetWithHttpMessagesAsync(System.String personKey, System.String personPreferenceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/preferences/{E(personPreferenceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPatchWithHttpMessagesAsync(System.String personKey, System.String personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/preferences/{E(personPreferenceKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPreferencesByPersonPreferenceKeyPutWithHttpMessagesAsync(System.String personKey, System.String personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/preferences/{E(personPreferenceKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPreferencesGetWithHttpMessagesAsync(System.String personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/preferences", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPreferencesPostWithHttpMessagesAsync(System.String personKey, PersonPreferenceCreateRequest request = default(PersonPreferenceCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/preferences", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyDeleteWithHttpMessagesAsync(System.String personKey, System.String personProgramKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/programs/{E(personProgramKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyGetWithHttpMessagesAsync(System.String personKey, System.String personProgramKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/programs/{E(personProgramKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPatchWithHttpMessagesAsync(System.String personKey, System.String personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/programs/{E(personProgramKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyProgramsByPersonProgramKeyPutWithHttpMessagesAsync(System.String personKey, System.String personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/programs/{E(personProgramKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyProgramsGetWithHttpMessagesAsync(System.String personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/programs", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyProgramsPostWithHttpMessagesAsync(System.String personKey, PersonCustomerProgramCreateRequest request = default(PersonCustomerProgramCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/programs", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyPutWithHttpMessagesAsync(string personKey, PersonEditRequest request = default(PersonEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyDeleteWithHttpMessagesAsync(System.String personKey, System.String personStoredPaymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/stored/payments/{E(personStoredPaymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyGetWithHttpMessagesAsync(System.String personKey, System.String personStoredPaymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/stored/payments/{E(personStoredPaymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPatchWithHttpMessagesAsync(System.String personKey, System.String personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/stored/payments/{E(personStoredPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyStoredPaymentsByPersonStoredPaymentKeyPutWithHttpMessagesAsync(System.String personKey, System.String personStoredPaymentKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/stored/payments/{E(personStoredPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyStoredPaymentsGetWithHttpMessagesAsync(System.String personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/stored/payments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyStoredPaymentsPostWithHttpMessagesAsync(System.String personKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/stored/payments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyDeleteWithHttpMessagesAsync(System.String personKey, System.String personTravelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/persons/{E(personKey)}/travel/documents/{E(personTravelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyGetWithHttpMessagesAsync(System.String personKey, System.String personTravelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/travel/documents/{E(personTravelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPatchWithHttpMessagesAsync(System.String personKey, System.String personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/persons/{E(personKey)}/travel/documents/{E(personTravelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyTravelDocumentsByPersonTravelDocumentKeyPutWithHttpMessagesAsync(System.String personKey, System.String personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/persons/{E(personKey)}/travel/documents/{E(personTravelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyTravelDocumentsGetWithHttpMessagesAsync(System.String personKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/persons/{E(personKey)}/travel/documents", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsByPersonKeyTravelDocumentsPostWithHttpMessagesAsync(System.String personKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/persons/{E(personKey)}/travel/documents", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsGetWithHttpMessagesAsync(string firstName = default(string), string lastName = default(string), string firstNameMatching = default(string), string customerNumber = default(string), string phoneNumber = default(string), string emailAddress = default(string), string programNumber = default(string), string programCode = default(string), string type = default(string), string nationalIdNumber = default(string), string nationalIdNumberMatching = default(string), int? returnCount = default(int?), string lastPersonKey = default(string), bool? activeOnly = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/persons", null, customHeaders, cancellationToken, ("firstName", firstName), ("lastName", lastName), ("firstNameMatching", firstNameMatching), ("customerNumber", customerNumber), ("phoneNumber", phoneNumber), ("emailAddress", emailAddress), ("programNumber", programNumber), ("programCode", programCode), ("type", type), ("nationalIdNumber", nationalIdNumber), ("nationalIdNumberMatching", nationalIdNumberMatching), ("returnCount", returnCount), ("lastPersonKey", lastPersonKey), ("activeOnly", activeOnly));

        public Task<HttpOperationResponse<object>> ApiNskV1PersonsPostWithHttpMessagesAsync(PersonCreateRequest request = default(PersonCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/persons", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PromotionsByPromotionCodeGetWithHttpMessagesAsync(System.String promotionCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/promotions/{E(promotionCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1PromotionsGetWithHttpMessagesAsync(System.String promotionCode = default(System.String), System.String organizationCode = default(System.String), System.Nullable<System.DateTime> effectiveDate = default(System.Nullable<System.DateTime>), System.String cultureCode = default(System.String), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/promotions", null, customHeaders, cancellationToken, ("promotionCode", promotionCode), ("organizationCode", organizationCode), ("effectiveDate", effectiveDate), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyDeleteWithHttpMessagesAsync(string bookingQueueCode, string bookingQueueItemKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DeleteBookingQueueItemBaseRequest request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DeleteBookingQueueItemBaseRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/queues/bookings/{E(bookingQueueCode)}/items/{E(bookingQueueItemKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1QueuesBookingsByBookingQueueCodeItemsByBookingQueueItemKeyPutWithHttpMessagesAsync(string bookingQueueCode, string bookingQueueItemKey, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.MoveBookingQueueItemBase request = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.MoveBookingQueueItemBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/queues/bookings/{E(bookingQueueCode)}/items/{E(bookingQueueItemKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1QueuesBookingsByBookingQueueCodeNextGetWithHttpMessagesAsync(string bookingQueueCode, string subQueueCode = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string password = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/queues/bookings/{E(bookingQueueCode)}/next", null, customHeaders, cancellationToken, ("subQueueCode", subQueueCode), ("startDate", startDate), ("endDate", endDate), ("password", password));

        public Task<HttpOperationResponse<object>> ApiNskV1QueuesTravelByTravelQueueCodeNextGetWithHttpMessagesAsync(string travelQueueCode, string subQueueCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/queues/travel/{E(travelQueueCode)}/next", null, customHeaders, cancellationToken, ("subQueueCode", subQueueCode));

        public Task<HttpOperationResponse<object>> ApiNskV1QueuesTravelPostWithHttpMessagesAsync(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TravelQueueItemRequest item = default(MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TravelQueueItemRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/queues/travel", item, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAccountTransactionCodesByTransactionCodeGetWithHttpMessagesAsync(string transactionCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/account/transaction/codes/{E(transactionCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAccountTransactionCodesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/account/transaction/codes", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesCommerceLocation>> ApiNskV1ResourcesAddOnsLocationsGetWithHttpMessagesAsync(string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesCommerceLocation, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesCommerceLocation>("GET", "api/nsk/v1/resources/add/ons/locations", null, customHeaders, cancellationToken, ("eTag", eTag), ("type", type), ("vendorCode", vendorCode), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<ResourceEntriesDynamicParameter>> ApiNskV1ResourcesAddOnsParametersGetWithHttpMessagesAsync(string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<ResourceEntriesDynamicParameter, ResourceEntriesDynamicParameter>("GET", "api/nsk/v1/resources/add/ons/parameters", null, customHeaders, cancellationToken, ("eTag", eTag), ("type", type), ("vendorCode", vendorCode), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesParticipantType>> ApiNskV1ResourcesAddOnsParticipanttypesGetWithHttpMessagesAsync(string eTag = default(string), string type = default(string), string vendorCode = default(string), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesParticipantType, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesParticipantType>("GET", "api/nsk/v1/resources/add/ons/participanttypes", null, customHeaders, cancellationToken, ("eTag", eTag), ("type", type), ("vendorCode", vendorCode), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Source>> ApiNskV1ResourcesAddOnsSourcesBySourceCodeGetWithHttpMessagesAsync(string sourceCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Source, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Source>("GET", $"api/nsk/v1/resources/add/ons/sources/{E(sourceCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesSource>> ApiNskV1ResourcesAddOnsSourcesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesSource, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesSource>("GET", "api/nsk/v1/resources/add/ons/sources", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesVendor>> ApiNskV1ResourcesAddOnsVendorsGetWithHttpMessagesAsync(string type = default(string), string cultureCode = default(string), string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesVendor, MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.ResourceEntriesVendor>("GET", "api/nsk/v1/resources/add/ons/vendors", null, customHeaders, cancellationToken, ("type", type), ("cultureCode", cultureCode), ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAddressTypesByAddressTypeCodeGetWithHttpMessagesAsync(string addressTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/address/types/{E(addressTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAddressTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/address/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAgentSettingTypesByAgentSettingTypeCodeGetWithHttpMessagesAsync(string agentSettingTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/agent/setting/types/{E(agentSettingTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAgentSettingTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/agent/setting/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAreasByAreaCodeGetWithHttpMessagesAsync(string areaCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/areas/{E(areaCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesAreasGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/areas", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesBaggageTypesByBaggageTypeCodeGetWithHttpMessagesAsync(string baggageTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/baggage/types/{E(baggageTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesBaggageTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/baggage/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCitiesByCityCodeGetWithHttpMessagesAsync(string cityCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/cities/{E(cityCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCitiesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/cities", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesClassOfServicesByClassOfServiceCodeGetWithHttpMessagesAsync(string classOfServiceCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/class/of/services/{E(classOfServiceCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesClassOfServicesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/class/of/services", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCommissionRatesByCommissionRateCodeGetWithHttpMessagesAsync(string commissionRateCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/commission/rates/{E(commissionRateCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCommissionRatesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/commission/rates", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesContactTypesByContactTypeCodeGetWithHttpMessagesAsync(string contactTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/contact/types/{E(contactTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesContactTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/contact/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesContentsByContentIdDataGetWithHttpMessagesAsync(long contentId, string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/contents/{E(contentId)}/data", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesContentsByContentIdGetWithHttpMessagesAsync(long contentId, string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/contents/{E(contentId)}", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<IList<ResourceContentResult>>> ApiNskV1ResourcesContentsGetWithHttpMessagesAsync(string name = default(string), string type = default(string), long? containerId = default(long?), int? pageSize = default(int?), long? lastContentId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<IList<ResourceContentResult>, IList<ResourceContentResult>>("GET", "api/nsk/v1/resources/contents", null, customHeaders, cancellationToken, ("name", name), ("type", type), ("containerId", containerId), ("pageSize", pageSize), ("lastContentId", lastContentId));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCountriesByCountryCodeGetWithHttpMessagesAsync(string countryCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/countries/{E(countryCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCountriesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/countries", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCulturesByCultureCodeGetWithHttpMessagesAsync(string cultureCode, string forCultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/cultures/{E(cultureCode)}", null, customHeaders, cancellationToken, ("forCultureCode", forCultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCulturesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/cultures", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCustomerProgramsByProgramCodeGetWithHttpMessagesAsync(string programCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/customer/programs/{E(programCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCustomerProgramsByProgramCodeLevelsByProgramLevelCodeGetWithHttpMessagesAsync(string programCode, string programLevelCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/customer/programs/{E(programCode)}/levels/{E(programLevelCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesCustomerProgramsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/customer/programs", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDelaysByDelayCodeGetWithHttpMessagesAsync(string delayCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/delays/{E(delayCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDelaysGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/delays", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDepartmentsByDepartmentCodeGetWithHttpMessagesAsync(string departmentCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/departments/{E(departmentCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDepartmentsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/departments", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDistributionOptionsGetWithHttpMessagesAsync(string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/distribution/options", null, customHeaders, cancellationToken, ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount), ("eTag1", eTag1));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDocumentTypesByDocumentTypeCodeGetWithHttpMessagesAsync(string documentTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/document/types/{E(documentTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDocumentTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/document/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDomainsByDomainCodeGetWithHttpMessagesAsync(string domainCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/domains/{E(domainCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesDomainsGetWithHttpMessagesAsync(string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/domains", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesEmailTypesByEmailTypeCodeGetWithHttpMessagesAsync(string emailTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/email/types/{E(emailTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesEmailTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/email/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesExternalRatesByRateIdGetWithHttpMessagesAsync(string rateId, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/external/rates/{E(rateId)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesExternalRatesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/external/rates", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesFareTypesByFareTypeCodeGetWithHttpMessagesAsync(string fareTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/fare/types/{E(fareTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesFareTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/fare/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesFeesByFeeCodeDetailsGetWithHttpMessagesAsync(string feeCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/fees/{E(feeCode)}/details", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesFeesByFeeCodeGetWithHttpMessagesAsync(string feeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/fees/{E(feeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesFeesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/fees", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesGendersGetWithHttpMessagesAsync(string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/genders", null, customHeaders, cancellationToken, ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount), ("eTag1", eTag1));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesHotCardReasonsByHotCardReasonCodeGetWithHttpMessagesAsync(string hotCardReasonCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/hot/card/reasons/{E(hotCardReasonCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesHotCardReasonsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/hot/card/reasons", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesIssuanceReasonsByIssuanceReasonCodeGetWithHttpMessagesAsync(string issuanceReasonCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/issuance/reasons/{E(issuanceReasonCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesIssuanceReasonsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/issuance/reasons", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesLocationsByLocationCodeGetWithHttpMessagesAsync(string locationCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/locations/{E(locationCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesLocationsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/locations", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesMacsByMacCodeGetWithHttpMessagesAsync(string macCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/macs/{E(macCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesMacsGetWithHttpMessagesAsync(string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/macs", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesMarketsByLocationCodeByTravelLocationCodeGetWithHttpMessagesAsync(string locationCode, string travelLocationCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/markets/{E(locationCode)}/{E(travelLocationCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesMarketsByLocationCodeGetWithHttpMessagesAsync(string locationCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/markets/{E(locationCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesMarketsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/markets", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesMessageTypesByMessageTypeCodeGetWithHttpMessagesAsync(string messageTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/message/types/{E(messageTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesMessageTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/message/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesOrganizationStatusesGetWithHttpMessagesAsync(string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/organization/statuses", null, customHeaders, cancellationToken, ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount), ("eTag1", eTag1));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPassengerDiscountsByPassengerDiscountCodeGetWithHttpMessagesAsync(string passengerDiscountCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/passenger/discounts/{E(passengerDiscountCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPassengerDiscountsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/passenger/discounts", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPassengerTypesByPassengerTypeCodeGetWithHttpMessagesAsync(string passengerTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/passenger/types/{E(passengerTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPassengerTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/passenger/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPaymentMethodsByPaymentMethodCodeGetWithHttpMessagesAsync(string paymentMethodCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/payment/methods/{E(paymentMethodCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPaymentMethodsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/payment/methods", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPersonAttachmentTypesByPersonAttachmentTypeCodeGetWithHttpMessagesAsync(string personAttachmentTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/person/attachment/types/{E(personAttachmentTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPersonAttachmentTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/person/attachment/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPersonInformationTypesByPersonInformationTypeCodeGetWithHttpMessagesAsync(string personInformationTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/person/information/types/{E(personInformationTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPersonInformationTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/person/information/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPhoneTypesByPhoneTypeCodeGetWithHttpMessagesAsync(string phoneTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/phone/types/{E(phoneTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPhoneTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/phone/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesProductClassesByProductClassCodeGetWithHttpMessagesAsync(string productClassCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/product/classes/{E(productClassCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesProductClassesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/product/classes", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPromotionSettingTypesByPromotionSettingsTypeCodeGetWithHttpMessagesAsync(string promotionSettingsTypeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/promotion/setting/types/{E(promotionSettingsTypeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesPromotionSettingTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/promotion/setting/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesProvinceStatesByProvinceStateCodeGetWithHttpMessagesAsync(string provinceStateCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/province/states/{E(provinceStateCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesProvinceStatesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/province/states", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesQueueCategoriesByQueueCategoryCodeGetWithHttpMessagesAsync(string queueCategoryCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/queue/categories/{E(queueCategoryCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesQueueCategoriesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/queue/categories", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesRoleSettingTypesByRoleSettingTypeCodeGetWithHttpMessagesAsync(string roleSettingTypeCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/role/setting/types/{E(roleSettingTypeCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesRoleSettingTypesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/role/setting/types", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesRolesByRoleCodeGetWithHttpMessagesAsync(string roleCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/roles/{E(roleCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesRolesGetWithHttpMessagesAsync(string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/roles", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSearchTypesGetWithHttpMessagesAsync(string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), string eTag1 = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/search/types", null, customHeaders, cancellationToken, ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount), ("eTag1", eTag1));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSettingsDataPostWithHttpMessagesAsync(SettingsCategoryRequest request = default(SettingsCategoryRequest), string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/resources/settings/data", request, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSettingsPostWithHttpMessagesAsync(SettingsCategoryRequest request = default(SettingsCategoryRequest), string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/resources/settings", request, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesShoppingAttributeGroupsByShoppingAttributeGroupCodeGetWithHttpMessagesAsync(string shoppingAttributeGroupCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/shopping/attribute/groups/{E(shoppingAttributeGroupCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesShoppingAttributeGroupsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/shopping/attribute/groups", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesShoppingAttributesByShoppingAttributeCodeGetWithHttpMessagesAsync(string shoppingAttributeCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/shopping/attributes/{E(shoppingAttributeCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesShoppingAttributesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/shopping/attributes", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrGroupsBySsrGroupCodeGetWithHttpMessagesAsync(string ssrGroupCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/ssr/groups/{E(ssrGroupCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrGroupsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/ssr/groups", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrNestsBySsrNestCodeGetWithHttpMessagesAsync(string ssrNestCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/ssr/nests/{E(ssrNestCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrNestsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/ssr/nests", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrRestrictionResultsBySsrRestrictionResultCodeGetWithHttpMessagesAsync(string ssrRestrictionResultCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/ssr/restriction/results/{E(ssrRestrictionResultCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrRestrictionResultsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/ssr/restriction/results", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrsBySsrCodeGetWithHttpMessagesAsync(string ssrCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/ssrs/{E(ssrCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSsrsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/ssrs", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStandByPrioritiesByStandByPriorityCodeGetWithHttpMessagesAsync(string standByPriorityCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/stand/by/priorities/{E(standByPriorityCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStandByPrioritiesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/stand/by/priorities", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStationCategoriesByStationCategoryCodeGetWithHttpMessagesAsync(string stationCategoryCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/station/categories/{E(stationCategoryCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStationCategoriesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/station/categories", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStationsByStationCodeDetailsGetWithHttpMessagesAsync(string stationCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/stations/{E(stationCode)}/details", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStationsByStationCodeGetWithHttpMessagesAsync(string stationCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/stations/{E(stationCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStationsCategoryByStationCategoryCodeGetWithHttpMessagesAsync(string stationCategoryCode, bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/stations/category/{E(stationCategoryCode)}", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesStationsGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/stations", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSubZonesBySubZoneCodeGetWithHttpMessagesAsync(string subZoneCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/sub/zones/{E(subZoneCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSubZonesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/sub/zones", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSuffixesBySuffixCodeGetWithHttpMessagesAsync(string suffixCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/suffixes/{E(suffixCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesSuffixesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/suffixes", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesTimeZonesByTimeZoneCodeGetWithHttpMessagesAsync(string timeZoneCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/time/zones/{E(timeZoneCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesTimeZonesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/time/zones", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesTitlesByTitleKeyGetWithHttpMessagesAsync(string titleKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/titles/{E(titleKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesTitlesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/titles", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesTravelClassesByTravelClassCodeGetWithHttpMessagesAsync(string travelClassCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/travel/classes/{E(travelClassCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesTravelClassesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/travel/classes", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesZonesByZoneCodeGetWithHttpMessagesAsync(string zoneCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/resources/zones/{E(zoneCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1ResourcesZonesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/resources/zones", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV1SeatmapsByJourneyKeyGetWithHttpMessagesAsync(string journeyKey, bool? includePropertyLookup = default(bool?), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/seatmaps/{E(journeyKey)}", null, customHeaders, cancellationToken, ("includePropertyLookup", includePropertyLookup), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingCheckinGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking/checkin", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingContactGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking/contact", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingCustomerAccountGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking/customer/account", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingFeeGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking/fee", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingFlightSearchGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking/flight/search", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingPassengerGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking/passenger", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsBookingReserveFlightsGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/booking/reserve/flights", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsGeneralApplicationLogonGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/general/application/logon", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsGeneralCodesGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/general/codes", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsGeneralSessionGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/general/session", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsPaymentGetWithHttpMessagesAsync(string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/payment", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsUserAgencyCreationGetWithHttpMessagesAsync(string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/user/agency/creation", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1SettingsUserCustomerCreationGetWithHttpMessagesAsync(string eTag = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/settings/user/customer/creation", null, customHeaders, cancellationToken, ("eTag", eTag));

        public Task<HttpOperationResponse<object>> ApiNskV1TripDowngradePostWithHttpMessagesAsync(TripDowngradeRequest request = default(TripDowngradeRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/downgrade", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripFlyAheadAvailabilityByJourneyKeyGetWithHttpMessagesAsync(string journeyKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/trip/fly/ahead/availability/{E(journeyKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripFlyAheadAvailabilityPostWithHttpMessagesAsync(AvailabilityFlyAheadRequest request = default(AvailabilityFlyAheadRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/fly/ahead/availability", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripInfoByLegKeyOperationsGetWithHttpMessagesAsync(string legKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/trip/info/{E(legKey)}/operations", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripInfoByLegKeyStatusGetWithHttpMessagesAsync(string legKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/trip/info/{E(legKey)}/status", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripInfoPostWithHttpMessagesAsync(TripInformationQuery request = default(TripInformationQuery), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/info", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripInfoSimpleGetWithHttpMessagesAsync(int? numberOfJourneys = default(int?), string origin = default(string), string destination = default(string), System.DateTime? endDate = default(System.DateTime?), string startTimeInterval = default(string), string endTimeInterval = default(string), System.DateTime? beginDate = default(System.DateTime?), string identifier = default(string), string carrierCode = default(string), string flightType = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/trip/info/simple", null, customHeaders, cancellationToken, ("numberOfJourneys", numberOfJourneys), ("origin", origin), ("destination", destination), ("endDate", endDate), ("startTimeInterval", startTimeInterval), ("endTimeInterval", endTimeInterval), ("beginDate", beginDate), ("identifier", identifier), ("carrierCode", carrierCode), ("flightType", flightType));

        public Task<HttpOperationResponse<object>> ApiNskV1TripMoveAvailabilityByJourneyKeyGetWithHttpMessagesAsync(string journeyKey, System.DateTime? beginDate = default(System.DateTime?), string origin = default(string), string destination = default(string), string passengerMoveType = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/trip/move/availability/{E(journeyKey)}", null, customHeaders, cancellationToken, ("beginDate", beginDate), ("origin", origin), ("destination", destination), ("passengerMoveType", passengerMoveType));

        public Task<HttpOperationResponse<object>> ApiNskV1TripMoveAvailabilityPostWithHttpMessagesAsync(AvailabilityMoveRequest request = default(AvailabilityMoveRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/move/availability", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripMovePostWithHttpMessagesAsync(MoveRequest request = default(MoveRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/move", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripPostWithHttpMessagesAsync(BookingSellRequest request = default(BookingSellRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripRebookAvailabilityPostWithHttpMessagesAsync(AvailabilityRebookRequest request = default(AvailabilityRebookRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/rebook/availability", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripRebookAvailabilitySimpleGetWithHttpMessagesAsync(string origin = default(string), string destination = default(string), System.DateTime? beginDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string loyaltyFilter = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/trip/rebook/availability/simple", null, customHeaders, cancellationToken, ("origin", origin), ("destination", destination), ("beginDate", beginDate), ("endDate", endDate), ("loyaltyFilter", loyaltyFilter));

        public Task<HttpOperationResponse<object>> ApiNskV1TripSellPostWithHttpMessagesAsync(TripSellRequest request = default(TripSellRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/sell", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripUpgradeByUpgradeKeyPostWithHttpMessagesAsync(string upgradeKey, TripUpgradeBaseRequest request = default(TripUpgradeBaseRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/trip/upgrade/{E(upgradeKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripUpgradeGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/trip/upgrade", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1TripUpgradePostWithHttpMessagesAsync(TripUpgradeRequest request = default(TripUpgradeRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/trip/upgrade", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserBookingsGetWithHttpMessagesAsync(string associatedFirstName = default(string), string associatedLastName = default(string), bool? phoneticSearch = default(bool?), string tripIdentifier = default(string), string origin = default(string), string destination = default(string), bool? searchArchive = default(bool?), System.DateTime? tripDate = default(System.DateTime?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), bool? searchByCustomerNumber = default(bool?), int? returnCount = default(int?), string lastBookingKey = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/bookings", null, customHeaders, cancellationToken, ("associatedFirstName", associatedFirstName), ("associatedLastName", associatedLastName), ("phoneticSearch", phoneticSearch), ("tripIdentifier", tripIdentifier), ("origin", origin), ("destination", destination), ("searchArchive", searchArchive), ("tripDate", tripDate), ("startDate", startDate), ("endDate", endDate), ("searchByCustomerNumber", searchByCustomerNumber), ("returnCount", returnCount), ("lastBookingKey", lastBookingKey));

        public Task<HttpOperationResponse<object>> ApiNskV1UserGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserImpersonateDeleteWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/nsk/v1/user/impersonate", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserImpersonateGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/impersonate", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserImpersonatePostWithHttpMessagesAsync(UserImpersonateRequest request = default(UserImpersonateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/impersonate", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPasswordChangePostWithHttpMessagesAsync(UserChangePasswordRequestBase request = default(UserChangePasswordRequestBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/password/change", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPatchWithHttpMessagesAsync(UserRequest request = default(UserRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", "api/nsk/v1/user", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAddressesByPersonAddressKeyDeleteWithHttpMessagesAsync(string personAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/addresses/{E(personAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAddressesByPersonAddressKeyGetWithHttpMessagesAsync(string personAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/addresses/{E(personAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAddressesByPersonAddressKeyPatchWithHttpMessagesAsync(string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/addresses/{E(personAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAddressesByPersonAddressKeyPutWithHttpMessagesAsync(string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/addresses/{E(personAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAddressesGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/addresses", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAddressesPostWithHttpMessagesAsync(PersonAddressCreateRequest request = default(PersonAddressCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/addresses", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAliasesByPersonAliasKeyDeleteWithHttpMessagesAsync(string personAliasKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/aliases/{E(personAliasKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAliasesByPersonAliasKeyGetWithHttpMessagesAsync(string personAliasKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/aliases/{E(personAliasKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAliasesByPersonAliasKeyPatchWithHttpMessagesAsync(string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/aliases/{E(personAliasKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAliasesByPersonAliasKeyPutWithHttpMessagesAsync(string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/aliases/{E(personAliasKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAliasesGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/aliases", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonAliasesPostWithHttpMessagesAsync(PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/aliases", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonCommentsByPersonCommentKeyDeleteWithHttpMessagesAsync(string personCommentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/comments/{E(personCommentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonCommentsByPersonCommentKeyGetWithHttpMessagesAsync(string personCommentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/comments/{E(personCommentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonCommentsByPersonCommentKeyPatchWithHttpMessagesAsync(string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/comments/{E(personCommentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonCommentsByPersonCommentKeyPutWithHttpMessagesAsync(string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/comments/{E(personCommentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonCommentsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/comments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonCommentsPostWithHttpMessagesAsync(PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/comments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyDeleteWithHttpMessagesAsync(string personEmailAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/emails/{E(personEmailAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyGetWithHttpMessagesAsync(string personEmailAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/emails/{E(personEmailAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPatchWithHttpMessagesAsync(string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/emails/{E(personEmailAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonEmailsByPersonEmailAddressKeyPutWithHttpMessagesAsync(string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/emails/{E(personEmailAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonEmailsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/emails", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonEmailsPostWithHttpMessagesAsync(PersonEmailCreateRequest request = default(PersonEmailCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/emails", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonInformationByPersonInformationKeyDeleteWithHttpMessagesAsync(string personInformationKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/information/{E(personInformationKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonInformationByPersonInformationKeyGetWithHttpMessagesAsync(string personInformationKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/information/{E(personInformationKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonInformationByPersonInformationKeyPatchWithHttpMessagesAsync(string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/information/{E(personInformationKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonInformationByPersonInformationKeyPutWithHttpMessagesAsync(string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/information/{E(personInformationKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonInformationGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/information", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonInformationPostWithHttpMessagesAsync(PersonInformationCreateRequest request = default(PersonInformationCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/information", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPatchWithHttpMessagesAsync(PersonEditRequest request = default(PersonEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", "api/nsk/v1/user/person", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyDeleteWithHttpMessagesAsync(string personPhoneNumberKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/phone/numbers/{E(personPhoneNumberKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyGetWithHttpMessagesAsync(string personPhoneNumberKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/phone/numbers/{E(personPhoneNumberKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPatchWithHttpMessagesAsync(string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/phone/numbers/{E(personPhoneNumberKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPhoneNumbersByPersonPhoneNumberKeyPutWithHttpMessagesAsync(string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/phone/numbers/{E(personPhoneNumberKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPhoneNumbersGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/phone/numbers", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPhoneNumbersPostWithHttpMessagesAsync(PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/phone/numbers", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyDeleteWithHttpMessagesAsync(string personPreferenceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/preferences/{E(personPreferenceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyGetWithHttpMessagesAsync(string personPreferenceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/preferences/{E(personPreferenceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPatchWithHttpMessagesAsync(string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/preferences/{E(personPreferenceKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPreferencesByPersonPreferenceKeyPutWithHttpMessagesAsync(string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/preferences/{E(personPreferenceKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPreferencesGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/preferences", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPreferencesPostWithHttpMessagesAsync(PersonPreferenceCreateRequest request = default(PersonPreferenceCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/preferences", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonProgramsByPersonProgramKeyDeleteWithHttpMessagesAsync(string personProgramKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/programs/{E(personProgramKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonProgramsByPersonProgramKeyGetWithHttpMessagesAsync(string personProgramKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/programs/{E(personProgramKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonProgramsByPersonProgramKeyPatchWithHttpMessagesAsync(string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/programs/{E(personProgramKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonProgramsByPersonProgramKeyPutWithHttpMessagesAsync(string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/programs/{E(personProgramKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonProgramsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/programs", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonProgramsPostWithHttpMessagesAsync(PersonCustomerProgramCreateRequest request = default(PersonCustomerProgramCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/programs", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonPutWithHttpMessagesAsync(PersonEditRequest request = default(PersonEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", "api/nsk/v1/user/person", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyDeleteWithHttpMessagesAsync(string personStoredPaymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/stored/payments/{E(personStoredPaymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyGetWithHttpMessagesAsync(string personStoredPaymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/stored/payments/{E(personStoredPaymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPatchWithHttpMessagesAsync(string personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/stored/payments/{E(personStoredPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonStoredPaymentsByPersonStoredPaymentKeyPutWithHttpMessagesAsync(string personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/stored/payments/{E(personStoredPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonStoredPaymentsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/stored/payments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonStoredPaymentsPostWithHttpMessagesAsync(PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/stored/payments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyDeleteWithHttpMessagesAsync(string personTravelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/person/travel/documents/{E(personTravelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyGetWithHttpMessagesAsync(string personTravelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/person/travel/documents/{E(personTravelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPatchWithHttpMessagesAsync(string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/person/travel/documents/{E(personTravelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonTravelDocumentsByPersonTravelDocumentKeyPutWithHttpMessagesAsync(string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/person/travel/documents/{E(personTravelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonTravelDocumentsGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/person/travel/documents", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPersonTravelDocumentsPostWithHttpMessagesAsync(PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/person/travel/documents", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPostWithHttpMessagesAsync(UserCustomerCreateRequest request = default(UserCustomerCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserPutWithHttpMessagesAsync(UserRequest request = default(UserRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", "api/nsk/v1/user", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserRolesByUserRoleKeyDeleteWithHttpMessagesAsync(string userRoleKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/user/roles/{E(userRoleKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserRolesByUserRoleKeyGetWithHttpMessagesAsync(string userRoleKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/user/roles/{E(userRoleKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserRolesByUserRoleKeyPatchWithHttpMessagesAsync(string userRoleKey, DeltaMapperUserRolePatchRequest request = default(DeltaMapperUserRolePatchRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/user/roles/{E(userRoleKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserRolesByUserRoleKeyPutWithHttpMessagesAsync(string userRoleKey, UserRoleEditRequest request = default(UserRoleEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/user/roles/{E(userRoleKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserRolesGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/user/roles", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UserRolesPostWithHttpMessagesAsync(UserRoleCreateRequest request = default(UserRoleCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/user/roles", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyBookingsGetWithHttpMessagesAsync(string userKey, string associatedFirstName = default(string), string associatedLastName = default(string), bool? phoneticSearch = default(bool?), string tripIdentifier = default(string), string origin = default(string), string destination = default(string), bool? searchArchive = default(bool?), System.DateTime? tripDate = default(System.DateTime?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), bool? searchByCustomerNumber = default(bool?), int? returnCount = default(int?), string lastBookingKey = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/bookings", null, customHeaders, cancellationToken, ("associatedFirstName", associatedFirstName), ("associatedLastName", associatedLastName), ("phoneticSearch", phoneticSearch), ("tripIdentifier", tripIdentifier), ("origin", origin), ("destination", destination), ("searchArchive", searchArchive), ("tripDate", tripDate), ("startDate", startDate), ("endDate", endDate), ("searchByCustomerNumber", searchByCustomerNumber), ("returnCount", returnCount), ("lastBookingKey", lastBookingKey));

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyDeleteWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPasswordChangePostWithHttpMessagesAsync(string userKey, UserChangePasswordRequestBase request = default(UserChangePasswordRequestBase), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/password/change", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPasswordResetPostWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/password/reset", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPatchWithHttpMessagesAsync(string userKey, UserRequest request = default(UserRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyDeleteWithHttpMessagesAsync(string userKey, string personAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/addresses/{E(personAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyGetWithHttpMessagesAsync(string userKey, string personAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/addresses/{E(personAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPatchWithHttpMessagesAsync(string userKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/addresses/{E(personAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAddressesByPersonAddressKeyPutWithHttpMessagesAsync(string userKey, string personAddressKey, PersonAddressEditRequest request = default(PersonAddressEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/addresses/{E(personAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAddressesGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/addresses", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAddressesPostWithHttpMessagesAsync(string userKey, PersonAddressCreateRequest request = default(PersonAddressCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/addresses", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyDeleteWithHttpMessagesAsync(string userKey, string personAliasKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/aliases/{E(personAliasKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyGetWithHttpMessagesAsync(string userKey, string personAliasKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/aliases/{E(personAliasKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPatchWithHttpMessagesAsync(string userKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/aliases/{E(personAliasKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAliasesByPersonAliasKeyPutWithHttpMessagesAsync(string userKey, string personAliasKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/aliases/{E(personAliasKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAliasesGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/aliases", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonAliasesPostWithHttpMessagesAsync(string userKey, PersonAliasRequest request = default(PersonAliasRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/aliases", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyDeleteWithHttpMessagesAsync(string userKey, string personCommentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/comments/{E(personCommentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyGetWithHttpMessagesAsync(string userKey, string personCommentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/comments/{E(personCommentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPatchWithHttpMessagesAsync(string userKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/comments/{E(personCommentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonCommentsByPersonCommentKeyPutWithHttpMessagesAsync(string userKey, string personCommentKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/comments/{E(personCommentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonCommentsGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/comments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonCommentsPostWithHttpMessagesAsync(string userKey, PersonCommentRequest request = default(PersonCommentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/comments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyDeleteWithHttpMessagesAsync(string userKey, string personEmailAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/emails/{E(personEmailAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyGetWithHttpMessagesAsync(string userKey, string personEmailAddressKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/emails/{E(personEmailAddressKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyPatchWithHttpMessagesAsync(string userKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/emails/{E(personEmailAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyPostWithHttpMessagesAsync(string userKey, string personEmailAddressKey, PersonEmailCreateRequest request = default(PersonEmailCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/emails/{E(personEmailAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonEmailsByPersonEmailAddressKeyPutWithHttpMessagesAsync(string userKey, string personEmailAddressKey, PersonEmailEditRequest request = default(PersonEmailEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/emails/{E(personEmailAddressKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonEmailsGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/emails", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonInformationByPersonInformationKeyDeleteWithHttpMessagesAsync(string userKey, string personInformationKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/information/{E(personInformationKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonInformationByPersonInformationKeyGetWithHttpMessagesAsync(string userKey, string personInformationKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/information/{E(personInformationKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonInformationByPersonInformationKeyPatchWithHttpMessagesAsync(string userKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/information/{E(personInformationKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonInformationByPersonInformationKeyPutWithHttpMessagesAsync(string userKey, string personInformationKey, PersonInformationEditRequest request = default(PersonInformationEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/information/{E(personInformationKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonInformationGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/information", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonInformationPostWithHttpMessagesAsync(string userKey, PersonInformationCreateRequest request = default(PersonInformationCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/information", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPatchWithHttpMessagesAsync(string userKey, PersonEditRequest request = default(PersonEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPhoneNumbersByPersonPhoneNumberKeyDeleteWithHttpMessagesAsync(string userKey, string personPhoneNumberKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/phone/numbers/{E(personPhoneNumberKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPhoneNumbersByPersonPhoneNumberKeyGetWithHttpMessagesAsync(string userKey, string personPhoneNumberKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/phone/numbers/{E(personPhoneNumberKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPhoneNumbersByPersonPhoneNumberKeyPatchWithHttpMessagesAsync(string userKey, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/phone/numbers/{E(personPhoneNumberKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPhoneNumbersByPersonPhoneNumberKeyPutWithHttpMessagesAsync(string userKey, string personPhoneNumberKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/phone/numbers/{E(personPhoneNumberKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPhoneNumbersGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/phone/numbers", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPhoneNumbersPostWithHttpMessagesAsync(string userKey, PersonPhoneNumberRequest request = default(PersonPhoneNumberRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/phone/numbers", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPreferencesByPersonPreferenceKeyDeleteWithHttpMessagesAsync(string userKey, string personPreferenceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/preferences/{E(personPreferenceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPreferencesByPersonPreferenceKeyGetWithHttpMessagesAsync(string userKey, string personPreferenceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/preferences/{E(personPreferenceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPreferencesByPersonPreferenceKeyPatchWithHttpMessagesAsync(string userKey, string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/preferences/{E(personPreferenceKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPreferencesByPersonPreferenceKeyPutWithHttpMessagesAsync(string userKey, string personPreferenceKey, PersonPreferenceEditRequest request = default(PersonPreferenceEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/preferences/{E(personPreferenceKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPreferencesGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/preferences", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPreferencesPostWithHttpMessagesAsync(string userKey, PersonPreferenceCreateRequest request = default(PersonPreferenceCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/preferences", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonProgramsByPersonProgramKeyDeleteWithHttpMessagesAsync(string userKey, string personProgramKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/programs/{E(personProgramKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonProgramsByPersonProgramKeyGetWithHttpMessagesAsync(string userKey, string personProgramKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/programs/{E(personProgramKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonProgramsByPersonProgramKeyPatchWithHttpMessagesAsync(string userKey, string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/programs/{E(personProgramKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonProgramsByPersonProgramKeyPutWithHttpMessagesAsync(string userKey, string personProgramKey, PersonCustomerProgramEditRequest request = default(PersonCustomerProgramEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/programs/{E(personProgramKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonProgramsGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/programs", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonProgramsPostWithHttpMessagesAsync(string userKey, PersonCustomerProgramCreateRequest request = default(PersonCustomerProgramCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/programs", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonPutWithHttpMessagesAsync(string userKey, PersonEditRequest request = default(PersonEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonStoredPaymentsByPersonStoredPaymentKeyDeleteWithHttpMessagesAsync(string userKey, string personStoredPaymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/stored/payments/{E(personStoredPaymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonStoredPaymentsByPersonStoredPaymentKeyGetWithHttpMessagesAsync(string userKey, string personStoredPaymentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/stored/payments/{E(personStoredPaymentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonStoredPaymentsByPersonStoredPaymentKeyPatchWithHttpMessagesAsync(string userKey, string personStoredPaymentKey, DeltaMapperPersonStoredPaymentUpdateRequest request = default(DeltaMapperPersonStoredPaymentUpdateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/stored/payments/{E(personStoredPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonStoredPaymentsByPersonStoredPaymentKeyPutWithHttpMessagesAsync(string userKey, string personStoredPaymentKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/stored/payments/{E(personStoredPaymentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonStoredPaymentsGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/stored/payments", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonStoredPaymentsPostWithHttpMessagesAsync(string userKey, PersonStoredPaymentRequest request = default(PersonStoredPaymentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/stored/payments", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonTravelDocumentsByPersonTravelDocumentKeyDeleteWithHttpMessagesAsync(string userKey, string personTravelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/person/travel/documents/{E(personTravelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonTravelDocumentsByPersonTravelDocumentKeyGetWithHttpMessagesAsync(string userKey, string personTravelDocumentKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/travel/documents/{E(personTravelDocumentKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonTravelDocumentsByPersonTravelDocumentKeyPatchWithHttpMessagesAsync(string userKey, string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/person/travel/documents/{E(personTravelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonTravelDocumentsByPersonTravelDocumentKeyPutWithHttpMessagesAsync(string userKey, string personTravelDocumentKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/person/travel/documents/{E(personTravelDocumentKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonTravelDocumentsGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/person/travel/documents", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPersonTravelDocumentsPostWithHttpMessagesAsync(string userKey, PersonTravelDocumentRequest request = default(PersonTravelDocumentRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/person/travel/documents", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyPutWithHttpMessagesAsync(string userKey, UserRequest request = default(UserRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyRolesByUserRoleKeyDeleteWithHttpMessagesAsync(string userKey, string userRoleKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", $"api/nsk/v1/users/{E(userKey)}/roles/{E(userRoleKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyRolesByUserRoleKeyGetWithHttpMessagesAsync(string userKey, string userRoleKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/roles/{E(userRoleKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyRolesByUserRoleKeyPatchWithHttpMessagesAsync(string userKey, string userRoleKey, DeltaMapperUserRolePatchRequest request = default(DeltaMapperUserRolePatchRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PATCH", $"api/nsk/v1/users/{E(userKey)}/roles/{E(userRoleKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyRolesByUserRoleKeyPutWithHttpMessagesAsync(string userKey, string userRoleKey, UserRoleEditRequest request = default(UserRoleEditRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/users/{E(userKey)}/roles/{E(userRoleKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyRolesGetWithHttpMessagesAsync(string userKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/users/{E(userKey)}/roles", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersByUserKeyRolesPostWithHttpMessagesAsync(string userKey, UserRoleCreateRequest request = default(UserRoleCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", $"api/nsk/v1/users/{E(userKey)}/roles", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1UsersGetWithHttpMessagesAsync(string organizationCode = default(string), string locationGroupCode = default(string), string domainCode = default(string), string username = default(string), string usernameMatching = default(string), string firstName = default(string), string firstNameMatching = default(string), string lastName = default(string), string roleCode = default(string), string status = default(string), int? returnCount = default(int?), string lastUserKey = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/users", null, customHeaders, cancellationToken, ("organizationCode", organizationCode), ("locationGroupCode", locationGroupCode), ("domainCode", domainCode), ("username", username), ("usernameMatching", usernameMatching), ("firstName", firstName), ("firstNameMatching", firstNameMatching), ("lastName", lastName), ("roleCode", roleCode), ("status", status), ("returnCount", returnCount), ("lastUserKey", lastUserKey));

        public Task<HttpOperationResponse<object>> ApiNskV1UsersPostWithHttpMessagesAsync(UserCreateRequest request = default(UserCreateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/users", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VoucherIssuanceByVoucherIssuanceKeyGetWithHttpMessagesAsync(string voucherIssuanceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/voucher/issuance/{E(voucherIssuanceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VoucherIssuancePostWithHttpMessagesAsync(VoucherIssuanceRequest request = default(VoucherIssuanceRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v1/voucher/issuance", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersByDateGetWithHttpMessagesAsync(int? pageSize = default(int?), string lastPageKey = default(string), System.DateTime? beginDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/vouchers/by/date", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("lastPageKey", lastPageKey), ("beginDate", beginDate), ("endDate", endDate));

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersByIssuanceByVoucherIssuanceKeyGetWithHttpMessagesAsync(string voucherIssuanceKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/vouchers/by/issuance/{E(voucherIssuanceKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersByMarketGetWithHttpMessagesAsync(string destination = default(string), string origin = default(string), System.DateTime? departureDate = default(System.DateTime?), string identifier = default(string), string carrierCode = default(string), string opSuffix = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/vouchers/by/market", null, customHeaders, cancellationToken, ("destination", destination), ("origin", origin), ("departureDate", departureDate), ("identifier", identifier), ("carrierCode", carrierCode), ("opSuffix", opSuffix));

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersByVoucherKeyGetWithHttpMessagesAsync(string voucherKey, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/vouchers/{E(voucherKey)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersByVoucherKeyPutWithHttpMessagesAsync(string voucherKey, VoucherUpdateRequest request = default(VoucherUpdateRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", $"api/nsk/v1/vouchers/{E(voucherKey)}", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersConfigurationByConfigurationCodeGetWithHttpMessagesAsync(string configurationCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v1/vouchers/configuration/{E(configurationCode)}", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersConfigurationGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/vouchers/configuration", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV1VouchersGetWithHttpMessagesAsync(string recordLocator = default(string), string customerNameFirstName = default(string), string customerNameLastName = default(string), string customerNumber = default(string), bool? activeOnly = default(bool?), string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v1/vouchers", null, customHeaders, cancellationToken, ("recordLocator", recordLocator), ("customerNameFirstName", customerNameFirstName), ("customerNameLastName", customerNameLastName), ("customerNumber", customerNumber), ("activeOnly", activeOnly), ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV2BookingPaymentsMccGetWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v2/booking/payments/mcc", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV2QueuesBookingsGetWithHttpMessagesAsync(string queueName = default(string), string queueCode = default(string), string queueCategoryCode = default(string), int? pageSize = default(int?), int? lastPageIndex = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v2/queues/bookings", null, customHeaders, cancellationToken, ("queueName", queueName), ("queueCode", queueCode), ("queueCategoryCode", queueCategoryCode), ("pageSize", pageSize), ("lastPageIndex", lastPageIndex));

        public Task<HttpOperationResponse<object>> ApiNskV2ResourcesCurrenciesByCurrencyCodeGetWithHttpMessagesAsync(string currencyCode, string cultureCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", $"api/nsk/v2/resources/currencies/{E(currencyCode)}", null, customHeaders, cancellationToken, ("cultureCode", cultureCode));

        public Task<HttpOperationResponse<object>> ApiNskV2ResourcesCurrenciesGetWithHttpMessagesAsync(bool? activeOnly = default(bool?), string cultureCode = default(string), string eTag = default(string), int? startIndex = default(int?), int? itemCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v2/resources/currencies", null, customHeaders, cancellationToken, ("activeOnly", activeOnly), ("cultureCode", cultureCode), ("eTag", eTag), ("startIndex", startIndex), ("itemCount", itemCount));

        public Task<HttpOperationResponse<object>> ApiNskV2SettingsBookingPaymentGetWithHttpMessagesAsync(string eTag = default(string), string roleCode = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("GET", "api/nsk/v2/settings/booking/payment", null, customHeaders, cancellationToken, ("eTag", eTag), ("roleCode", roleCode));

        public Task<HttpOperationResponse<object>> ApiNskV2UserPostWithHttpMessagesAsync(Models.UserCustomerCreateRequestv2 request = default(Models.UserCustomerCreateRequestv2), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v2/user", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiNskV2UsersPostWithHttpMessagesAsync(Models.UserCreateRequestv2 request = default(Models.UserCreateRequestv2), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("POST", "api/nsk/v2/users", request, customHeaders, cancellationToken);

        public async Task<HttpOperationResponse> ApiV1GraphPostWithHttpMessagesAsync(Models.GraphQlQuery query = default(Models.GraphQlQuery), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => await SendOperationAsync<object, object>("POST", "api/v1/graph", query, customHeaders, cancellationToken).ConfigureAwait(false);

        public Task<HttpOperationResponse<RedirectResult>> ApiV1RedirectGetWithHttpMessagesAsync(string domain = default(string), string scheme = default(string), int? port = default(int?), string path = default(string), string param1 = default(string), string value1 = default(string), string param2 = default(string), string value2 = default(string), string param3 = default(string), string value3 = default(string), string param4 = default(string), string value4 = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<RedirectResult, RedirectResult>("GET", "api/v1/redirect", null, customHeaders, cancellationToken, ("domain", domain), ("scheme", scheme), ("port", port), ("path", path), ("param1", param1), ("value1", value1), ("param2", param2), ("value2", value2), ("param3", param3), ("value3", value3), ("param4", param4), ("value4", value4));

        public Task<HttpOperationResponse<object>> ApiV1TokenDeleteWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("DELETE", "api/v1/token", null, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<TokenResponse>> ApiV1TokenPostWithHttpMessagesAsync(Models.TokenRequest request = default(Models.TokenRequest), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<TokenResponse, TokenResponse>("POST", "api/v1/token", request, customHeaders, cancellationToken);

        public Task<HttpOperationResponse<object>> ApiV1TokenPutWithHttpMessagesAsync(Models.Credentials request = default(Models.Credentials), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
            => SendOperationAsync<object, object>("PUT", "api/v1/token", request, customHeaders, cancellationToken);
    }
}
