/*
 * Sends special service request (SSR) calls for the current booking to the booking API and
 * refreshes local booking state afterwards. Public methods share the inherited IsRunning flag:
 * each one sets it before its request and clears it on every exit, and a call made while it is set
 * returns success without sending anything. Request payloads are built from BookingManager and
 * AncillaryManager state by protected virtual builders, so subclasses can change a payload without
 * changing the send logic. Bulk deletes are sent as GraphQL text with one mutation per key; single
 * deletes go to a REST path ending in the key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using GraphQlQuery = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.GraphQlQuery;
using SsrAvailabilityRequest = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SsrAvailabilityRequest;
using SsrByKeysRequest = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SsrByKeysRequest;
using MarketInformation = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.MarketInformation;
using SsrByKeyRequest = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.SsrByKeyRequest;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
	public class SSRService : NetworkService, ISSRService
	{
		private static ISSRService _instance;

		/// <summary>
		/// Resolved once from DependencyService and cached, so a registered subclass replaces this
		/// type for every caller of Instance.
		/// </summary>
		public static ISSRService Instance => _instance ?? (_instance = DependencyService.Get<ISSRService>());

		/// <summary>
		/// Loads SSR availability for all check-in segments and hands the parsed JSON to
		/// SSRServiceHelper. A parse failure is reported to GoAppCenter and turned into the
		/// response's first error rather than thrown.
		/// </summary>
		public virtual async Task<Result> FetchAllSSRS()
		{
			if (IsRunning)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			var response = await PostRequest(Urls.BookingSsrsAvailability, true, ConstructSsrAvailabilityRequest());

			if (response.IsNetworkProblem)
			{
				IsRunning = false;
				return response.ToResult();
			}

			if (response != null && response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
			{
				try
				{
					var content = await response.ResponseObject.Content.ReadAsStringAsync();
					var parser = new SSRServiceHelper();
					parser.ParseAndLoad(JObject.Parse(content));
				}
				catch (Exception e)
				{
					GoAppCenter.Instance.SendException(e);

					IsRunning = false;

					return await GetFirstError(response.ResponseObject);
				}

				IsRunning = false;

				return new Result() { DidSucceed = true };
			}

			IsRunning = false;

			return await GetFirstError(response.ResponseObject);
		}

		/// <summary>
		/// Sells every bag in AncillaryManager.SelectedBags, then refreshes the price summary so
		/// totals include them. A failed refresh is returned even though the sell itself succeeded.
		/// </summary>
		public virtual async Task<Result> SellBags()
		{
			if (IsRunning)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			var response = await PostRequest(Urls.BookingSsrs, true, ConstructBagSellRequest());

			if (response.IsNetworkProblem)
			{
				IsRunning = false;
				return response.ToResult();
			}

			if (response != null && response.ResponseObject.IsSuccessStatusCode)
			{
				// The flag is cleared before the price summary refresh, so that refresh runs
				// outside this service's busy state.
				IsRunning = false;

				var priceSummaryResult = await BookingService.Instance.RetrievePriceSummary();
				if (!priceSummaryResult.DidSucceed)
				{
					return priceSummaryResult;
				}

				return new Result() { DidSucceed = true };
			}

			IsRunning = false;

			return await GetFirstError(response.ResponseObject);
		}

		/// <summary>
		/// Each dictionary entry becomes one key with its count, e.g. {"K1": 2} sends SsrKey "K1",
		/// Count 2. The finally block clears IsRunning on every path, including exceptions from the
		/// request.
		/// </summary>
		public virtual async Task<Result> SellSsrsByKey(Dictionary<string, int> ssrKeys, bool getBookingAfterRequest = true, bool forceWaveOnSell = false)
		{
			if (IsRunning)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			try
			{
				var request = new SsrByKeysRequest { Keys = new List<SsrByKeyRequest>() };
				foreach (var item in ssrKeys)
				{
					request.Keys.Add(new SsrByKeyRequest { SsrKey = item.Key, Count = item.Value });
				}
				request.ForceWaveOnSell = forceWaveOnSell;

				var response = await PostRequest(Urls.BookingSsrs, true, request, true);

				if (response.IsNetworkProblem)
				{
					return response.ToResult();
				}

				if (!response.ResponseObject.IsSuccessStatusCode)
				{
					return await GetFirstError(response.ResponseObject);
				}

				if (getBookingAfterRequest)
				{
					// Cleared ahead of the booking reload; the finally block clears it again
					// afterwards.
					IsRunning = false;
					var result = await BookingService.Instance.RetrieveInStateBooking();
					if (!result.DidSucceed)
					{
						return result;
					}
				}

				return new Result() { DidSucceed = true };
			}
			finally
			{
				IsRunning = false;
			}
		}

		/// <summary>
		/// Removes one SSR through a DELETE on the SSR path with the key appended; the key is
		/// inserted into the URL as given.
		/// </summary>
		public virtual async Task<Result> RemoveBag(string ssrKey)
		{
			if (IsRunning)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			var address = Urls.BookingSsrs + "/" + ssrKey;

			var response = await DeleteRequest(address, true);

			if (response.IsNetworkProblem)
			{
				IsRunning = false;
				return response.ToResult();
			}

			if (response != null && response.ResponseObject.IsSuccessStatusCode)
			{
				IsRunning = false;
				return new Result() { DidSucceed = true };
			}

			IsRunning = false;

			return await GetFirstError(response.ResponseObject);
		}

		/// <summary>
		/// Removes several SSRs in one GraphQL POST built by ConstructRemoveBagsGraphQlQuery;
		/// unlike DeleteSsrs it does not refresh the price summary.
		/// </summary>
		public virtual async Task<Result> RemoveBag(List<string> ssrKeys)
		{
			if (IsRunning)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			var query = ConstructRemoveBagsGraphQlQuery(ssrKeys);

			var response = await PostRequest(Urls.GraphQlBaseUrl, true, query);

			if (response.IsNetworkProblem)
			{
				IsRunning = false;
				return response.ToResult();
			}

			if (response != null && response.ResponseObject.IsSuccessStatusCode)
			{
				IsRunning = false;
				return new Result() { DidSucceed = true };
			}

			IsRunning = false;

			return await GetFirstError(response.ResponseObject);
		}

		/// <summary>
		/// Without check-in journeys the request has an empty Trips list and PassengerKeys and
		/// CurrencyCode stay unset. Otherwise each segment of each check-in journey adds one trip
		/// entry, and a missing departure falls back to DateTime's default.
		/// </summary>
		protected virtual SsrAvailabilityRequest ConstructSsrAvailabilityRequest()
		{
			var request = new SsrAvailabilityRequest();

			request.Trips = new List<MarketInformation>();

			if (BookingManager.Instance?.BookingDetail?.CheckInJourneys == null)
			{
				return request;
			}

			foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
			{
				foreach (var segment in checkInJourney.Journey.Segments.Items)
				{
					var designator = segment.Designator;

					request.Trips.Add(new MarketInformation { Identifier = new global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TransportationIdentifier(segment.FlightDesignator?.FlightNumber, segment.FlightDesignator?.CarrierCode, segment.FlightDesignator?.OpSuffix?.ToString()), Destination = designator.Destination, Origin = designator.Origin, DepartureDate = designator.Departure.GetValueOrDefault() });
				}
			}

			request.PassengerKeys = new List<string>();
			foreach (var passenger in BookingManager.Instance.PassengersModel.Passengers)
			{
				request.PassengerKeys.Add(passenger.PassengerKey);
			}
			request.CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency;
			return request;
		}

		/// <summary>
		/// Flattens the grouped selections into one key list; Count is not set on these keys.
		/// </summary>
		protected virtual SsrByKeysRequest ConstructBagSellRequest()
		{
			var request = new SsrByKeysRequest
			{
				Keys = new List<SsrByKeyRequest>(),
				CurrencyCode = BookingManager.Instance.Availability.BookingCurrencyCode
			};

			foreach (var selectedBagsGroup in AncillaryManager.Instance.SelectedBags)
			{
				foreach (var bag in selectedBagsGroup)
				{
					request.Keys.Add(new SsrByKeyRequest { SsrKey = bag.SsrKey });
				}
			}

			return request;
		}

		/// <summary>
		/// Produces one named mutation per key, numbered from 1, e.g. keys ["a","b"] give "mutation
		/// delete1 { ssrsDelete(ssrKey: \"a\")\n }" and a matching delete2 line.
		/// </summary>
		protected virtual GraphQlQuery ConstructRemoveBagsGraphQlQuery(List<string> ssrKeys)
		{
			var graphQlQuery = new GraphQlQuery();
			const string operation = "ssrsDelete(ssrKey: \"{0}\")\n";
			const string deleteMutation = "mutation {0} {{ {1} }}";

			var builder = new StringBuilder();
			int index = 1;
			foreach (var ssrKey in ssrKeys)
			{
				var operationNameLocal = string.Format("delete{0}", index);
				var operationLocal = string.Format(operation, EscapeGraphQlString(ssrKey));
				var deleteMutationLocal = string.Format(deleteMutation, operationNameLocal, operationLocal);
				builder.AppendLine(deleteMutationLocal);
				index++;
			}

			graphQlQuery.Query = builder.ToString();

			return graphQlQuery;
		}

		/// <summary>
		/// Pairs journeyBags[i] with journeys[i] from FetchJourneysToBeProcessed, so it expects no
		/// more bag groups than journeys. Bags without flight keys add nothing.
		/// </summary>
		protected virtual SSRDeleteModel ConstructDeletePayload(List<List<FilteredSSR>> journeyBags)
		{
			var ssrModel = new SSRDeleteModel();

			ssrModel.JourneyPassengerSSR = new JourneyPassengerSSR();
			ssrModel.JourneyPassengerSSR.SelectedSsrs = new List<string>();

			var journeys = FetchJourneysToBeProcessed();
			for (int journeyIndex = 0; journeyIndex < journeyBags.Count; journeyIndex++)
			{
				var bags = journeyBags[journeyIndex];

				var selectedSSRSForJourney = new List<string>();

				for (int bagIndex = 0; bagIndex < bags.Count; bagIndex++)
				{
					var fSSR = bags[bagIndex];
					var journey = journeys[journeyIndex];

					if (fSSR.FlightKeys == null)
					{
						continue;
					}

					ConstructSsrRequestKeysFromFlightKeys(fSSR, journey, fSSR.PassengerKey, selectedSSRSForJourney, true);
				}

				ssrModel.JourneyPassengerSSR.SelectedSsrs.AddRange(selectedSSRSForJourney);
			}
			return ssrModel;
		}

		/// <summary>
		/// Manage flow with a chosen index yields that single priced journey; check-in yields the
		/// check-in journey; booking yields all priced journeys as the price summary's own list,
		/// not a copy. Any other case yields an empty list.
		/// </summary>
		protected virtual List<Journey> FetchJourneysToBeProcessed()
		{
			var journeys = new List<Journey>();

			if (BookingManager.Instance.Flow == BookingManager.Flows.Manage && BookingManager.Instance.ManageBookingJourneyIndex.HasValue)
			{
				journeys = BookingManager.Instance.PriceSummary.Journeys;
				var currentJourney = journeys[BookingManager.Instance.ManageBookingJourneyIndex.Value];
				journeys = new List<Journey>();
				journeys.Add(currentJourney);
			}
			else if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn && CheckInManager.Instance.Journey != null)
			{
				journeys.Add(CheckInManager.Instance.Journey);
			}
			else if (BookingManager.Instance.Flow == BookingManager.Flows.Booking)
			{
				if (BookingManager.Instance.PriceSummary?.Journeys != null)
				{
					journeys = BookingManager.Instance.PriceSummary.Journeys;
				}
			}

			return journeys;
		}

		/// <summary>
		/// Adds one key per flight key to the passed list and returns that same list; nothing is
		/// added when SSRCode is null. The date comes from the journey departure as yyyyMMdd and
		/// the market is departure plus arrival station.
		/// </summary>
		protected virtual List<string> ConstructSsrRequestKeysFromFlightKeys(FilteredSSR fSSR, Journey journey, string passengerKey, List<string> selectedSSRSForJourney, bool isDelete)
		{
			if (fSSR.FlightKeys != null)
			{
				foreach (var flight in fSSR.FlightKeys)
				{
					if (fSSR.SSRCode != null)
					{
						var key = isDelete ? ConstructDeleteKey(passengerKey, fSSR.SSRCode, journey.StandardTimeOfDeparture.ToString("yyyyMMdd"), flight.FlightDesignator.CarrierCode, flight.FlightDesignator.FlightNumber, flight.DepartureStation + flight.ArrivalStation, 1) : ConstructSellKey(passengerKey, fSSR.SSRCode, journey.StandardTimeOfDeparture.ToString("yyyyMMdd"), flight.FlightDesignator.CarrierCode, flight.FlightDesignator.FlightNumber, flight.DepartureStation + flight.ArrivalStation, 1);
						selectedSSRSForJourney.Add(key);
					}
				}
			}

			return selectedSSRSForJourney;
		}

		/// <summary>
		/// With passenger "P1", code "BAG", carrier "XX", flight "123" and market "AAABBB" this
		/// gives "1|P1|BAG|&lt;yyyyMMdd&gt; XX123 AAABBB||1"; the leading 1 and the empty field set
		/// it apart from a sell key.
		/// </summary>
		protected virtual string ConstructDeleteKey(string passengerNumber,
			string sSRCode,
			string flightDate,
			string flightDesignator,
			string flightNumber,
			string market,
			int number)
		{
			return $"1|{passengerNumber}|{sSRCode}|{flightDate} {flightDesignator}{flightNumber} {market}||{number}";
		}

		/// <summary>
		/// Same inputs as the delete key give "|P1|BAG|&lt;yyyyMMdd&gt; XX123 AAABBB|1", with an
		/// empty leading field and no empty field before the count.
		/// </summary>
		protected virtual string ConstructSellKey(string passengerNumber,
			string sSRCode,
			string flightDate,
			string flightDesignator,
			string flightNumber,
			string market,
			int number)
		{
			return $"|{passengerNumber}|{sSRCode}|{flightDate} {flightDesignator}{flightNumber} {market}|{number}";
		}

		public virtual async Task<Result> DeleteSsr(string ssrKey)
		{
			if (IsRunning)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			var address = Urls.BookingSsrs + "/" + ssrKey;

			var response = await DeleteRequest(address, true);

			if (response.IsNetworkProblem)
			{
				IsRunning = false;
				return response.ToResult();
			}

			if (response != null && response.ResponseObject.IsSuccessStatusCode)
			{
				IsRunning = false;
				return new Result() { DidSucceed = true };
			}

			IsRunning = false;

			return await GetFirstError(response.ResponseObject);
		}

		/// <summary>
		/// A null or empty key list returns success before the busy check and sends no request.
		/// </summary>
		public virtual async Task<Result> DeleteSsrs(List<string> ssrKeys)
		{
			if (ssrKeys == null || ssrKeys.Count == 0)
			{
				return new Result() { DidSucceed = true };
			}

			if (IsRunning)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			var query = ConstructSsrsDeleteQuery(ssrKeys);

			var response = await PostRequest(Urls.GraphQlBaseUrl, true, query);

			if (response.IsNetworkProblem)
			{
				IsRunning = false;
				return response.ToResult();
			}

			if (response != null && response.ResponseObject.IsSuccessStatusCode)
			{
				// The price summary refresh outcome does not change the success returned here.
				await BookingService.Instance.RetrievePriceSummary();
				IsRunning = false;
				return new Result() { DidSucceed = true };
			}

			IsRunning = false;

			return await GetFirstError(response.ResponseObject);
		}

		/// <summary>
		/// Same layout as ConstructRemoveBagsGraphQlQuery, except operation names start at
		/// ssrsDelete0; a null or empty list gives a query with Query unset.
		/// </summary>
		protected virtual GraphQlQuery ConstructSsrsDeleteQuery(List<string> ssrKeys)
		{
			var query = new GraphQlQuery();

			if (ssrKeys == null || ssrKeys.Count == 0)
				return query;

			int index = 0;
			var builder = new StringBuilder();
			foreach (var ssrKey in ssrKeys)
			{
				var operationName = string.Format("ssrsDelete{0}", index);
				var operation = string.Format("ssrsDelete(ssrKey: \"{0}\")\n", EscapeGraphQlString(ssrKey));
				var deleteMutation = string.Format("mutation {0} {{ {1} }}", operationName, operation);
				builder.AppendLine(deleteMutation);
				index++;
			}

			query.Query = builder.ToString();

			return query;
		}

		private static string EscapeGraphQlString(string value)
		{
			// Backslashes are doubled before quotes are escaped; the other order would double the
			// backslashes just added for quotes. A null value stays null.
			return value?.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}

		/// <summary>
		/// A null request or an empty key list returns success without a request, and a failed
		/// price summary refresh is returned after a successful sell.
		/// </summary>
		public virtual async Task<Result> SellSsrs(SsrByKeysRequest ssrByKeysRequest)
		{
			if (IsRunning || ssrByKeysRequest == null)
			{
				return new Result() { DidSucceed = true };
			}

			if (ssrByKeysRequest.Keys.Count == 0)
			{
				return new Result() { DidSucceed = true };
			}

			IsRunning = true;

			var response = await PostRequest(Urls.BookingSsrs, true, ssrByKeysRequest);
			var result = await ValidateResponse(response);

			if (!result.DidSucceed)
			{
				IsRunning = false;
				return result;
			}

			var priceSummaryresult = await BookingService.Instance.RetrievePriceSummary();
			if (!priceSummaryresult.DidSucceed)
			{
				IsRunning = false;
				return priceSummaryresult;
			}

			IsRunning = false;

			return new Result() { DidSucceed = true };
		}
	}
}
