/*
 * Sells the fares the user has selected to the booking API, loads the parsed reply into the
 * booking state, then fetches a fresh price summary. Post reads BookingManager.Instance.Booking to
 * build the sell payload, sends it, hands the JSON to TripServiceHelper, and records the sold
 * journey keys back on BookingManager. The shared IsRunning flag stops a second sell from starting
 * while one is in flight. A separate bundle path picks the selected fares whose product class
 * matches a configured bundle fare, checks bundle availability for each journey, and sells the
 * first matching bundle through PrepareBundleSellRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
	public class TripService : NetworkService, ITripService
	{
		#region Singleton Implementation
		/// <summary>
		/// Resolved on first access through the Xamarin.Forms DependencyService, so Instance
		/// returns whichever ITripService implementation is registered, not necessarily this class.
		/// </summary>
		private static ITripService _instance;
		public static ITripService Instance
		{
			get
			{
				if (_instance == null)
					_instance = DependencyService.Get<ITripService>();
				return _instance;
			}
		}

		#endregion
		public virtual async Task<Result> Post()
		{
			// If a sell is already running, the call sends nothing and falls through to a failed
			// Result; every exit inside this block clears IsRunning first.
			if (!IsRunning)
			{
				IsRunning = true;

				// The payload is taken from the current fare selection before
				// BookingService.Instance.Reset runs, and the same keys are reused below to fill
				// JourneySellKeys.
				var availabilitySellPayLoad = BuildAvailabilitySellPayload();

				await BookingService.Instance.Reset();

				var response = await PostRequest(Urls.TripSell, true, availabilitySellPayLoad, true, false);

				// A failed validation is returned unchanged, so callers see the server's own
				// error.
				var validation = await ValidateResponse(response, false);
				if (!validation.DidSucceed)
				{
					IsRunning = false;
					return validation;
				}
				try
				{
					var content = await response.ResponseObject.Content.ReadAsStringAsync();
					var helper = new TripServiceHelper();
					helper.ParseAndLoad(JObject.Parse(content));

					// JourneySellKeys is cleared and then refilled, not appended to, giving one
					// key per selected flight fare in payload order.
					BookingManager.Instance.JourneySellKeys.Clear();
					foreach (var key in availabilitySellPayLoad.Keys)
					{
						BookingManager.Instance.JourneySellKeys.Add(key.JourneyKey);
					}
				    // The flag is cleared before the price summary call, so a failed price lookup
				    // still leaves the service able to post again.
				    IsRunning = false;
                    var priceResult = await BookingService.Instance.RetrievePriceSummary();
					if (!priceResult.DidSucceed)
						return priceResult;
					return new Result { DidSucceed = true };
                    
				}
				catch (Exception e)
				{
                    // A parse or load failure is reported, and the caller gets the first error
                    // read from the HTTP response instead.
                    GoAppCenter.Instance.SendException(e);
					IsRunning = false;
					return await GetFirstError(response.ResponseObject);
				}
			}

			return new Result { DidSucceed = false };
		}
        /// <summary>
        /// Adds one key pair for each FlightFares entry, joining the flight sell key with the fare
        /// sell key; a round trip with two selected fares gives two KeysPayload items.
        /// </summary>
        public virtual AvailabilitySellPayload BuildAvailabilitySellPayload()
		{
			var payload = new AvailabilitySellPayload();
			foreach (var ffp in BookingManager.Instance.Booking.FlightFares)
			{
				payload.Keys.Add(new KeysPayload {JourneyKey = ffp.Value.Flight.SellKey, FareAvailabilityKey = ffp.Value.Fare.SellKey});
			}
			var passenger = new PassengerSearchPayload();
			// A passenger type is added only when its count is positive; two adults and no
			// children give a single ADT entry with Count 2.
			if (BookingManager.Instance.Booking.AdultCount > 0)
			{
				var adults = new PassengerTypeSearchPayload
				{
					Count = BookingManager.Instance.Booking.AdultCount,
					DiscountCode = GetPaxDiscountCode("ADT"),
					Type = "ADT"
				};
				passenger.Types.Add(adults);
			}

			if (BookingManager.Instance.Booking.ChildCount > 0)
			{
				var child = new PassengerTypeSearchPayload
				{
					Count = BookingManager.Instance.Booking.ChildCount,
					DiscountCode = GetPaxDiscountCode("CHD"),
					Type = "CHD"
				};
				passenger.Types.Add(child);
			}
			// ResidentCountry is set only when the tax feature is enabled and the selected country
			// code passes CheckNullString; otherwise it keeps its default.
			if (GoResourceManager.GoInstance?.ExCountriesTax?.Enable == true)
			{
				if (GoHelper.CheckNullString(GoResourceManager.GoInstance?.ExCountriesTax?.UserSelectedCountryCode, false))
				{
					passenger.ResidentCountry = GoResourceManager.GoInstance.ExCountriesTax.UserSelectedCountryCode??string.Empty;
                }
		    }
			payload.CurrencyCode = BookingManager.Instance.Availability.BookingCurrencyCode;
			payload.Passengers = passenger;
			payload.PromotionCode = BookingManager.Instance.PriceSummary.PromotionCode;
			return payload;
		}
        /// <summary>
        /// Only adults get the booking discount code. With a code on the booking, "ADT" returns
        /// that code and "CHD" returns an empty string.
        /// </summary>
        public virtual string GetPaxDiscountCode(string PaxType)
		{
			var code = BookingManager.Instance?.Booking?.DiscountCode;
			return !string.IsNullOrEmpty(code) && PaxType=="ADT" ? code : string.Empty;
		}
		/// <summary>
		/// Unlike the sell payload, this adds both ADT and CHD counts even when one is zero, plus
		/// one market key per selected flight fare.
		/// </summary>
		public virtual AvailabilitySellModel GetAvailabilitySellModel()
		{
			var payload = new AvailabilitySellModel();

			var marketCodes = new List<string>();
			foreach (var selection in BookingManager.Instance.Booking.FlightFares)
			{
				marketCodes.Add(selection.Value.MarketKey);
			}

			payload.AvailabilityNode = new AvailabilitySellModel.Availability {MarketKeys = marketCodes};

			var adults = new PassengerCount {Count = BookingManager.Instance.Booking.AdultCount, PaxType = "ADT"};
			var child = new PassengerCount {Count = BookingManager.Instance.Booking.ChildCount, PaxType = "CHD"};

			payload.PassengerCounts.Add(adults);
			payload.PassengerCounts.Add(child);

			return payload;
		}
        /// <summary>
        /// Collects the configured bundle fare product classes and keeps the selected fares whose
        /// ProductClass is in that list. Their flight sell keys go to CheckBundle. Any exception is
        /// reported and not rethrown.
        /// </summary>
        public virtual async Task<Result> CheckandApplyBundle()
        {
            try
            {
                if (GoResourceManager.GoInstance?.BundleOffers?.BundleDetailsList?.Count > 0)
                {
                    var ListFare = GoResourceManager.GoInstance.BundleOffers?.BundleDetailsList.Select(x => { return x.BundleFare; }).ToList();
                    if (ListFare?.Count > 0 && BookingManager.Instance.Booking.FlightFares.Any(ff => ListFare.Contains(ff.Value.Fare.ProductClass)))
                    {
                        var Journeys = BookingManager.Instance.Booking.FlightFares.Where(ff => ListFare.Contains(ff.Value.Fare.ProductClass)).Select(x => x).ToList();
                        if (Journeys != null)
                        {
                            var JourneyKeys = Journeys.Select(x => x.Value?.Flight?.SellKey).ToList();
                            if (JourneyKeys != null)
                            {
                                await CheckBundle(JourneyKeys);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false };
        }
        /// <summary>
        /// For each journey key, posts a bundle availability check and, if it succeeds, sells the
        /// first offered bundle that matches the configuration. The sell URL is built by formatting
        /// SellBundle with that journey key.
        /// </summary>
        public async Task<Result> CheckBundle(List<string> JourneyKeys)
        {
            try
            {
                foreach (var item in JourneyKeys)
                {
                    var checkrequest = await PostRequest(GoUrls.CheckBundleAvailability, true, new HttpRequestModel<string>(item), false, false);
                    if (checkrequest?.DidSucceed == true)
                    {
                        var content = await checkrequest.ResponseObject.Content.ReadAsStringAsync();
                        var response = JsonConvert.DeserializeObject<AvailabilityBundleResponse>(content, new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            MissingMemberHandling = MissingMemberHandling.Ignore
                        });

                        // This is a substring test: a configured code "PLUS1" matches a returned
                        // code "PLUS", because x.BundleCode.Contains(y.BundleCode) is true.
                        if (response != null && response?.Data?.Any(y => GoResourceManager.GoInstance.BundleOffers.BundleDetailsList.Any(x => x.BundleCode.Contains(y.BundleCode))) == true)
                        {
                            var dt = response?.Data?.FirstOrDefault(y => GoResourceManager.GoInstance.BundleOffers.BundleDetailsList.Any(x => x.BundleCode.Contains(y.BundleCode)));
                            if (dt != null)
                            {
                                var request = PrepareBundleSellRequest(dt);
                                // A request is sent only when PrepareBundleSellRequest produced a
                                // bundle code that passes CheckNullString.
                                if (request != null && GoHelper.CheckNullString(request?.BundleCode, false))
                                {
                                    var sellrequest = await PostRequest(string.Format(GoUrls.SellBundle, item), true, request, false, false);

                                    if (sellrequest?.DidSucceed == true)
                                    {
                                        var results = await sellrequest.ResponseObject.Content.ReadAsStringAsync();
                                        JsonConvert.DeserializeObject(results);
                                    }
                                }

                            }

                        }

                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false };
        }
		/// <summary>
		/// Walks each journey's prices, then their included SSRs, leg SSRs and passenger
		/// availability values, into one flat list. It returns for the first journey that gives any
		/// entries. If none does, or an exception is thrown, the result has an empty BundleCode.
		/// </summary>
		public SellBundleRequest PrepareBundleSellRequest(Datum data)
		{
			try
			{
				foreach (var journey in data?.PricesByJourney?.Values)
				{
					var PaxKeys = journey?.Prices?.SelectMany(pr => pr?.IncludedSsrs?.Select(ssr => ssr))?.ToList()?.SelectMany(ssr => ssr?.LegSsrs?.SelectMany(pax => pax?.PassengersAvailability?.Values)).ToList();
					if (PaxKeys?.Count > 0)
					{
						var passengers = PaxKeys?.Select(x => x?.PassengerKey).ToList();
						var ssrs = PaxKeys?.Select(x => x?.SsrKey).ToList();
                       if(passengers?.Count > 0 && ssrs?.Count > 0)
                       { 
                             // Only the first qualifying journey's passenger keys are used. A key
                             // repeats once for each leg and SSR that lists it.
                             return new SellBundleRequest { BundleCode = data.BundleCode, PassengerKeys = passengers };
                        }
					}
				}
			}
			catch (Exception e)
			{
                GoAppCenter.Instance.SendException(e);
			}

			return new SellBundleRequest { BundleCode = string.Empty };
		}
    }
}
