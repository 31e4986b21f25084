/*
 * Sells and removes SSRs (wheelchair, the PRIO code, the booking's discount-code SSR and
 * fare-bundle SSRs) for the current booking, extending SSRService. Each operation resolves SSR
 * keys by matching segments or legs from BookingManager's check-in journeys against the SSR
 * availability held by AncillaryManager. It then sends the keys through SellSsrs, SellSsrsByKey,
 * DeleteSsrs or DeleteSsr. Key lookups find nothing until that availability is loaded, which
 * FetchAllSSRS requests after first loading lounge settings. The inherited IsRunning flag is
 * shared by FetchAllSSRS and SellSsrs; each of their exit paths clears it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;

namespace Quabevik.MelnoRia.Services.Services
{
	public class GoSsrService : SSRService, IGoSsrService
	{
		private static GoSsrService _goinstance;

		/// <summary>
		/// The first access creates the instance and stores it in _goinstance; every later access
		/// returns that same object.
		/// </summary>
		public static GoSsrService GoInstance => _goinstance ?? (_goinstance = new GoSsrService());

		/// <summary>
		/// Read all keys from SSDL list, to sell wheewchair in all segments.
		/// </summary>
		public async Task<Result> SellWheelChairsAsync(List<PassengerWheelChair> passengersToSellWheelChair)
		{
			// Keys are gathered per passenger across every check-in segment. If none are found,
			// the request has no keys and SellSsrs reports success without sending anything.
			var request = constructWheelChairSellRequest(passengersToSellWheelChair);
			return await SellSsrs(request);
		}

		/// <summary>
		/// Delete Wheel chair from all allready added in the segments(journeys).
		/// </summary>
		public async Task<Result> RemoveWheelChairAsnyc(List<PassengerWheelChair> passengersToRemoveWheelChair)
		{
			var ssrKeyList = constructWheelChairRemoveRequest(passengersToRemoveWheelChair);
			return await DeleteSsrs(ssrKeyList);
		}

		/// <summary>
		/// Remove wheel chair for one passenger from all alread added segments(journeys).
		/// </summary>
		public async Task<Result> RemoveWheelChairAsnyc(PassengerWheelChair passengerToRemoveWheelChair)
		{
			// Uses the two-argument lookup, so the wheelchair code is removed from every check-in
			// segment where availability lists a key for this passenger, with no station filter.
			var ssrKeyList = findSegmentSsrKeys(
				passengerToRemoveWheelChair.WheelChairCode,
				passengerToRemoveWheelChair.PassengerKey);
			// All deletions are started before any is awaited, so they run concurrently. If no
			// keys were found, WhenAll over the empty list completes at once and the method
			// reports success.
			var result1List = new List<Task<Result>>();
			if (ssrKeyList.Count > 0)
			{
				foreach (var ssrKey in ssrKeyList)
				{
					var task1 = DeleteSsr(ssrKey);
					result1List.Add(task1);
				}
			}

			var result1Completed = await Task.WhenAll(result1List);

			// A single failed deletion makes the whole call fail, but the individual failure
			// results are not passed back to the caller.
			if (result1Completed.Any(x => !x.DidSucceed))
			{
				return new Result {DidSucceed = false};
			}

			return new Result {DidSucceed = true};
		}


		/// <summary>
		/// Find all ssr keys for a ssrcode and departure station from all the segments that match search.
		/// </summary>
		private List<string> findSegmentSsrKeys(string ssrCode, string departureStation, string passengerKey)
		{
			// Only segments departing from departureStation are searched. An availability segment
			// matches when its origin, destination and departure date equal the booking segment's
			// stations and StandardTimeOfDeparture. A null or empty passengerKey skips every
			// segment. Any exception from the passenger lookup reaches the caller, whereas the
			// two-argument overload reports it and skips the segment.
			var ssrkeyList = new List<string>();

			// If BookingDetail or CheckInJourneys is null, the null-conditional chain yields null
			// and the method returns an empty list.
			var segmentList = BookingManager.Instance.BookingDetail?.CheckInJourneys
				?.SelectMany(x => x.Journey?.Segments?.Items)?.Where(o => o.DepartureStation == departureStation)
				.ToList();
			if (segmentList != null)
				foreach (var segment in segmentList)
				{
					// Takes the first availability entry for the matching segment; its Ssrs list
					// is null when no segment matches, and then the segment adds no key.
					var ancillaryRequestBySegment = AncillaryManager.Instance.SsrAvailability.SegmentSsrs
						.FirstOrDefault(o => o.SegmentDetails.Origin == segment.DepartureStation
						                     && o.SegmentDetails.Destination == segment.ArrivalStation
						                     && o.SegmentDetails.DepartureDate == segment.StandardTimeOfDeparture)?.Ssrs;

					if (ancillaryRequestBySegment != null && !string.IsNullOrEmpty(passengerKey))
					{
						var passengerSsrAvailability = ancillaryRequestBySegment.FirstOrDefault(
								o => o.SsrCode == ssrCode)
							?.PassengersAvailability?[passengerKey];
						if (passengerSsrAvailability != null) ssrkeyList.Add(passengerSsrAvailability.SsrKey);
					}
				}

			return ssrkeyList;
		}

		private List<string> findSegmentSsrKeys(string ssrCode, string passengerKey)
		{
			var ssrkeyList = new List<string>();

			// Flattens every segment of every check-in journey, with no station filter, so one
			// passenger can yield one key per segment.
			var segmentList = BookingManager.Instance.BookingDetail.CheckInJourneys
				?.SelectMany(x => x.Journey.Segments.Items).ToList();
			if (segmentList != null)
				foreach (var segment in segmentList)
				{
					var ancillaryRequestBySegment = AncillaryManager.Instance.SsrAvailability.SegmentSsrs
						.FirstOrDefault(o => o.SegmentDetails.Origin == segment.DepartureStation
						                     && o.SegmentDetails.Destination == segment.ArrivalStation
						                     && o.SegmentDetails.DepartureDate == segment.StandardTimeOfDeparture)?.Ssrs;

					// Any exception from the lookup for one segment is sent to GoAppCenter. That
					// segment then adds no key and the loop continues with the next one.
					if (ancillaryRequestBySegment != null && passengerKey != null)
						try
						{
							var passengerSsrAvailability = ancillaryRequestBySegment.FirstOrDefault(
									o => o.SsrCode == ssrCode)
								?.PassengersAvailability?[passengerKey];
							if (passengerSsrAvailability != null) ssrkeyList.Add(passengerSsrAvailability.SsrKey);
						}
						catch (Exception e)
						{
							GoAppCenter.Instance.SendException(e);
						}
				}

			return ssrkeyList;
		}

		/// <summary>
		/// Legs are matched on origin and destination only, not date, and the SSRs of all matching
		/// legs are flattened before the first one with ssrCode is taken. TryGetValue leaves the
		/// passenger entry null when passengerKey is absent. In that case, or when no SSR has the
		/// code, the result stays an empty string, which callers test with IsNullOrEmpty.
		/// </summary>
		private string findLegSsrKey(string ssrCode, string departureStation, string arrivalStation, string passengerKey)
		{
			var ssrKey = string.Empty;

			var ssrsList = AncillaryManager.Instance.SsrAvailability.LegSsrs
				.Where(l => l.LegDetails.Origin == departureStation && l.LegDetails.Destination == arrivalStation)
				.SelectMany(l => l.Ssrs);

			if (ssrsList != null)
			{
				PassengerSsrAvailability passengerSsrAvailability = null;
				ssrsList
					.FirstOrDefault(o => o.SsrCode == ssrCode)
					?.PassengersAvailability?.TryGetValue(passengerKey, out passengerSsrAvailability);

				if (passengerSsrAvailability != null)
				{
					ssrKey = passengerSsrAvailability.SsrKey;
				}
			}

			return ssrKey;
		}



        /// <summary>
        /// Create ssr request for each segments which contatains Wheel chair ssros for individual passengers.
        /// </summary>
        private SsrByKeysRequest constructWheelChairSellRequest(List<PassengerWheelChair> passengersToSellWheelChair)
		{
			// The currency comes from the booking's availability. Count is left unset on each key,
			// unlike ConstructSSRRequest, which sets it to 1.
			var sellWheelChairRequest = new SsrByKeysRequest
			{
				Keys = new List<SsrByKeyRequest>(),
				CurrencyCode = BookingManager.Instance.Availability.BookingCurrencyCode
			};


			foreach (var passenger in passengersToSellWheelChair)
			{
				var ssrKeys = findSegmentSsrKeys(passenger.WheelChairCode, passenger.PassengerKey);
				if (ssrKeys?.Count > 0)
				{
					foreach (var ssrKey in ssrKeys)
					{
						sellWheelChairRequest.Keys.Add(new SsrByKeyRequest
						{
							SsrKey = ssrKey
						});
					}
				}
			}

			return sellWheelChairRequest;
		}

		/// <summary>
		/// Create list of ssrkeys to be removed for all the segments.
		/// </summary>
		private List<string> constructWheelChairRemoveRequest(
			List<PassengerWheelChair> passengersToRemoveWheelChair)
		{
			// The segment list only serves as a guard: with no check-in journeys, the method
			// returns an empty list without searching, because findSegmentSsrKeys reads the
			// segments itself.
			var segmentList = BookingManager.Instance.BookingDetail?.CheckInJourneys?.SelectMany(x => x.Journey.Segments.Items)
				?.ToList();

			var ssrkeyList = new List<string>();

			if (segmentList == null)
				return ssrkeyList;

			foreach (var passenger in passengersToRemoveWheelChair)
			{
				var ssrKeys = findSegmentSsrKeys(passenger.WheelChairCode, passenger.PassengerKey);
				if (ssrKeys?.Count > 0)
				{
					ssrkeyList.AddRange(ssrKeys);
				}
			}

			return ssrkeyList;
		}

		/// <summary>
		/// Each dictionary key is a departure station and its value a passenger key, as passed to
		/// the three-argument lookup. For example, {"X": "p1"} sells PRIO only on segments
		/// departing from X for passenger p1. Because keys are unique, each call covers at most one
		/// passenger per station.
		/// </summary>
		public async Task<Result> SellPriorityCheckInAsync(Dictionary<string,string> passengerKeysToSellPriority)
		{

			var request = constructPriorityCheckInSellRequest(passengerKeysToSellPriority);
			return await SellSsrs(request);
		}

		public async Task<Result> RemovePriorityCheckInAsnyc(Dictionary<string, string> passengerKeysToRemovePriority)
		{
			var ssrKeyList = constructPriorityRemoveRequest(passengerKeysToRemovePriority);
			return await DeleteSsrs(ssrKeyList);
		}

		/// <summary>
		/// Unlike the dictionary-based RemovePriorityCheckInAsnyc, this removes PRIO for the
		/// passenger on every check-in segment regardless of station. It follows the same
		/// concurrent-delete pattern as the single-passenger wheelchair removal.
		/// </summary>
		public async Task<Result> RemovePriorityCheckInAsync(string passengerKeyToRemovePriority)
		{
			var ssrKeyList = findSegmentSsrKeys("PRIO", passengerKeyToRemovePriority);
			var result1List = new List<Task<Result>>();
			if (ssrKeyList.Count > 0)
			{
				foreach (var ssrKey in ssrKeyList)
				{
					var task1 = DeleteSsr(ssrKey);
					result1List.Add(task1);
				}
			}

			var result1Completed = await Task.WhenAll(result1List);

			if (result1Completed.Any(x => !x.DidSucceed))
			{
				return new Result { DidSucceed = false };
			}

			return new Result { DidSucceed = true };
		}


		private SsrByKeysRequest constructPriorityCheckInSellRequest(
			Dictionary<string, string> paxKeysToSellPriority)
		{
			var sellWheelChairRequest = new SsrByKeysRequest
			{
				Keys = new List<SsrByKeyRequest>(),
				CurrencyCode = BookingManager.Instance.Availability.BookingCurrencyCode
			};


			foreach (var passenger in paxKeysToSellPriority)
			{
				// The entry's Key is passed as the departure station and its Value as the
				// passenger key.
				var ssrKeys = findSegmentSsrKeys("PRIO", passenger.Key, passenger.Value);
				if (ssrKeys?.Count > 0)
				{
					foreach (var ssrKey in ssrKeys)
					{
						sellWheelChairRequest.Keys.Add(new SsrByKeyRequest
						{
							SsrKey = ssrKey
						});
					}
				}
			}

			return sellWheelChairRequest;
		}


		private List<string> constructPriorityRemoveRequest(Dictionary<string,string> passengerKeysToRemovePriority)
		{
			var segmentList = BookingManager.Instance.BookingDetail?.CheckInJourneys?.SelectMany(x => x.Journey.Segments.Items)
				?.ToList();

			var ssrkeyList = new List<string>();

			if (segmentList == null)
				return ssrkeyList;

			foreach (var passenger in passengerKeysToRemovePriority)
			{
				var ssrKeys = findSegmentSsrKeys("PRIO", passenger.Key, passenger.Value);
				if (ssrKeys?.Count > 0)
				{
					ssrkeyList.AddRange(ssrKeys);
				}
			}

			return ssrkeyList;
		}

		#region SpecialPaxType

			public async Task<Result> SellSpecialPaxTypeAsync()
		{
			var request = ConstructSpecialPaxTypeSellRequest();
			// When the booking carries a known discount code, every adult needs at least one key
			// or the sale is refused. For example, with 2 adults on one segment and a key found
			// for only one of them, 1 < 2 makes it fail without sending. Keys across several
			// segments count toward the total, so the check is against keys, not distinct
			// passengers.
			if (PassengerDiscountCode.AllCodes.Contains(BookingManager.Instance.Booking.DiscountCode) && request.Keys.Count < BookingManager.Instance.Booking.AdultCount)
			{
				return new Result { DidSucceed = false };
			}
			return await SellSsrs(request);
		}


		public async Task<Result> RemoveSpecialPaxTypeAsnyc()
		{
			var ssrKeyList = ConstructSpecialPaxTypeRemoveRequest();
			return await DeleteSsrs(ssrKeyList);
		}


		/// <summary>
		/// The discount code belongs to the booking, so every passenger is looked up with the same
		/// code. If the code is not in PassengerDiscountCode.AllCodes, no keys are added, and
		/// SellSsrs then succeeds without sending anything.
		/// </summary>
		private SsrByKeysRequest ConstructSpecialPaxTypeSellRequest()
		{
			var Passengers = BookingManager.Instance.Passengers;
			var sellWheelChairRequest = new SsrByKeysRequest
			{
				Keys = new List<SsrByKeyRequest>(),
				CurrencyCode = BookingManager.Instance.Availability.BookingCurrencyCode
			};


			foreach (var passenger in Passengers)
			{
				var DiscountCode = BookingManager.Instance.Booking.DiscountCode;
				if(PassengerDiscountCode.AllCodes.Contains(DiscountCode))
				{
					try
					{
						var ssrKeys = findSegmentSsrKeys(DiscountCode, passenger.Key);
						if (ssrKeys?.Count > 0)
						{
							foreach (var ssrKey in ssrKeys)
							{
								sellWheelChairRequest.Keys.Add(new SsrByKeyRequest
								{
									SsrKey = ssrKey
								});
							}
						}
					}
					catch (Exception e)
					{
						GoAppCenter.Instance.SendException(e);
					}
				}
			}

			return sellWheelChairRequest;
		}

		/// <summary>
		/// Mirrors the sell construction but returns plain keys for DeleteSsrs; an unknown discount
		/// code yields an empty list.
		/// </summary>
		private List<string> ConstructSpecialPaxTypeRemoveRequest()
		{
			var Passengers = BookingManager.Instance.Passengers;
			var ssrkeyList = new List<string>();

			foreach (var passenger in Passengers)
			{
				var DiscountCode = BookingManager.Instance.Booking.DiscountCode;
				if (PassengerDiscountCode.AllCodes.Contains(DiscountCode))
				{
					var ssrKeys = findSegmentSsrKeys(DiscountCode, passenger.Key);
					if (ssrKeys?.Count > 0)
					{
						ssrkeyList.AddRange(ssrKeys);
					}
				}
			}

			return ssrkeyList;
		}
		#endregion
		#region SSR Bundle

		/// <summary>
		/// For each passenger, only the journey's first segment is used, and only when it has a
		/// fare. The product class of that segment's first fare selects which segment SSRs and leg
		/// SSRs to add.
		/// </summary>
		public async Task<Result> SellBundleSsrsAsync(Journey journey)
		{
			if (journey == null)
				return new Result { DidSucceed = false };

			var passengers = BookingManager.Instance.Passengers;
			var ssrKeys = new List<string>();

			foreach (var passenger in passengers)
			{
				foreach (var segment in journey.Segments.Items
					.Where(i => i != null))
				{
					var fare = segment.Fares?.Items?.FirstOrDefault();
					// IndexOf searches the full Items list, so only the segment at position 0
					// passes this test.
					if (fare != null && journey.Segments.Items.IndexOf(segment) == 0)
					{
						// Departure time is converted from the station's local time to UTC.
						// Departures already in the past give a negative difference and also count
						// as within 12 hours. For example, a GB fare departing in 10 hours adds
						// PRIO at segment level and GBLM at leg level instead of GBPX.
						var isDepartureTimeWithin12Hours = TimeZoneHelper.ConvertToUtcByStationCode(
							segment.DepartureTime, segment.DepartureStation) - DateTime.UtcNow <=
							TimeSpan.FromHours(12);
						var BundleSegmentSsrList =
							isDepartureTimeWithin12Hours
								? BundleSegmentSsrsWithin12Hours
								: BundleSegmentSsrs;

						if (BundleSegmentSsrList.ContainsKey(fare.ProductClass))
						{
							var segmentSsrs = BundleSegmentSsrList[fare.ProductClass];
							foreach (var ssr in segmentSsrs)
								ssrKeys.AddRange(findSegmentSsrKeys(ssr, segment.DepartureStation, passenger.Key));
						}

						var BundleLegSsrList =
							isDepartureTimeWithin12Hours
								? BundleLegSsrsWithin12Hours
								: BundleLegSsrs;

						if (BundleLegSsrList.ContainsKey(fare.ProductClass))
						{
							// Leg SSRs are looked up only on the segment's first leg.
							var leg = segment.LegItems?.Items?.FirstOrDefault();
							if (leg != null)
							{
								var legSsrs = BundleLegSsrList[fare.ProductClass];
								foreach (var ssr in legSsrs)
								{
									var ssrKey = findLegSsrKey(ssr, leg.DepartureStation, leg.ArrivalStation, passenger.Key);
									if (!string.IsNullOrEmpty(ssrKey))
										ssrKeys.Add(ssrKey);
								}
							}

						}

					}
				}
			}

			// Each key is sold with a count of 1. Keys are compared ignoring case, so a key
			// collected twice, or two that differ only by case, makes ToDictionary throw. With no
			// keys the result is failure, unlike SellSsrs, which treats an empty request as
			// success.
			var ssrsDictionary =
				ssrKeys.ToDictionary(g => g, g => 1, StringComparer.OrdinalIgnoreCase);
			return ssrsDictionary.Any() ? await SellSsrsByKey(ssrsDictionary) : new Result { DidSucceed = false };
		}


		/// <summary>
		/// These four tables map a fare product class to SSR codes. The segment tables give the GB
		/// class PRIO in both time windows. The leg tables give GB and GV different codes depending
		/// on whether departure is within 12 hours.
		/// </summary>
		public static readonly Dictionary<string, List<string>> BundleSegmentSsrs =
			new Dictionary<string, List<string>>
			{
				{ "GB", new List<string> {"PRIO"} }
			};


		public static readonly Dictionary<string, List<string>> BundleSegmentSsrsWithin12Hours =
			new Dictionary<string, List<string>>
			{
				{ "GB", new List<string> {"PRIO"} }
			};

		public static readonly Dictionary<string, List<string>> BundleLegSsrs =
			new Dictionary<string, List<string>>
			{
				{ "GB", new List<string> {"GBPX" }},
				{ "GV", new List<string> {"GVPX" }}
			};


		public static readonly Dictionary<string, List<string>> BundleLegSsrsWithin12Hours =
			new Dictionary<string, List<string>>
			{
				{ "GB", new List<string> {"GBLM" }},
				{ "GV", new List<string> {"GVLM" }}
			};

		#endregion

		#region Custom SSR Availabilit

		/// <summary>
		/// Availability legs are matched on origin, destination and departure time. Each entry's
		/// key comes from findLegSsrKey with the same arguments, so every entry gets the same key.
		/// A second matching SSR would repeat that key, and Dictionary.Add would throw.
		/// </summary>
		public Dictionary<string, SsrDetail> GetSsrDetailFromLegSsrs(string ssrCode, string departureStation, string arrivalstation
			,string passengerKey, DateTime departuretime)
		{
			var dic1 = new Dictionary<string, SsrDetail>();

			var availList = AncillaryManager.Instance.SsrAvailability.LegSsrs.Where(l =>
				l.LegDetails.Origin == departureStation && l.LegDetails.Destination == arrivalstation && l.LegDetails.DepartureDate == departuretime);

			foreach (var avail in availList)
			{
				foreach (var ssr in avail.Ssrs.Where(s => s.SsrCode == ssrCode))
				{
					dic1.Add(findLegSsrKey(ssrCode,departureStation, arrivalstation,passengerKey),ssr);
				}
			}
			return dic1;
		}

		#endregion

		/// <summary>
		/// A call made while another fetch or sell is running returns success at once without
		/// fetching anything. Lounge settings are loaded first, and their result is ignored.
		/// </summary>
		public override async Task<Result> FetchAllSSRS()
		{
			// Check if running.
			if (!IsRunning)
			{
				IsRunning = true;

				await GetMelnoRiaLoungeSettings();

				// Prepare request.
				var response = await PostRequest(Urls.BookingSsrsAvailability, true, ConstructSsrAvailabilityRequest());

				// A network problem returns its own result before the status code is examined.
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
						var helper = new SSRServiceHelper();
						// The response body is parsed as JSON and handed to SSRServiceHelper. A
						// parse or load failure is reported and turned into the response's first
						// error.
						helper.ParseAndLoad(Newtonsoft.Json.Linq.JObject.Parse(content));
					}
					catch (Exception e)
					{
						Helpers.GoAppCenter.Instance.SendException(e);
						IsRunning = false;
						return await GetFirstError(response.ResponseObject);
					}

					IsRunning = false;
					return new Result {DidSucceed = true};
				}

				IsRunning = false;
				return await GetFirstError(response.ResponseObject);
			}

			return new Result {DidSucceed = true};
		}

		/// <summary>
		///     Sell the ssrs
		/// </summary>
		public override async Task<Result> SellSsrs(SsrByKeysRequest ssrByKeysRequest)
		{
			// A sell that overlaps another running call is not sent and reports failure.
			if (IsRunning)
			{
				return new Result {DidSucceed = false};
			}

			// A null request or one with no keys counts as success without any network call.
			if (ssrByKeysRequest == null)
			{
				return new Result {DidSucceed = true};
			}

			if (ssrByKeysRequest.Keys.Count == 0)
			{
				return new Result {DidSucceed = true};
			}

			// The flag is set before posting so that an overlapping sell or fetch is refused until
			// this call finishes.
			IsRunning = true;
			var ssrsSellResponse = await PostRequest(Urls.BookingSsrs, true, ssrByKeysRequest);
			var result = await ValidateResponse(ssrsSellResponse, false);
			if (!result.DidSucceed)
			{
				IsRunning = false;
				return result;
			}

			// The price summary is refreshed only after a successful sell. If the refresh fails,
			// its result is returned even though the SSRs were already sold.
			var resultPrice = await BookingService.Instance.RetrievePriceSummary();
			if (!resultPrice.DidSucceed)
			{
				IsRunning = false;
				return resultPrice;
			}

			IsRunning = false;
			return new Result {DidSucceed = true};
		}


		public async Task<Result> SellBookingSsrs(List<string> ListPassSSrKeys, string Currency)
		{
			// Any exception while building or selling is reported to GoAppCenter, and the call
			// returns failure.
			try
			{
				SsrByKeysRequest SsrKeyRequest = ConstructSSRRequest(ListPassSSrKeys,Currency);
				if (SsrKeyRequest != null)
				{
					return await SellSsrs(SsrKeyRequest);
				}

				return new Result { DidSucceed = false };
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}

			return new Result { DidSucceed = false };
		}

		/// <summary>
		/// Each key is requested with Count 1 in the caller-supplied currency. With a null or empty
		/// list, a bare SsrByKeysRequest is returned without Keys or CurrencyCode set.
		/// </summary>
		public SsrByKeysRequest ConstructSSRRequest(List<string> SSRKeys,string Currency)
		{
			var request = new SsrByKeysRequest();

			if (SSRKeys != null && SSRKeys.Any())
			{
				var listSsrByKeys = new List<SsrByKeyRequest>();
				foreach (var paxRequest in SSRKeys)
				{
					listSsrByKeys.Add(
						new SsrByKeyRequest
						{
							Count = 1,
							SsrKey = paxRequest
						}	
						);
				}

				if (listSsrByKeys != null && listSsrByKeys.Any())
				{
					request = new SsrByKeysRequest
					{
						Keys = listSsrByKeys,
						CurrencyCode = Currency
					};
				}
			}

			return request;
		}

		/// <summary>
		/// Loads paid-lounge settings from the resource settings category and stores them in
		/// GoResourceManager.GoInstance.PaidLoungeSettings. The JSON field data.data holds an XML
		/// string, which is deserialized through the IXmlSerializationService resolved from
		/// IOCHelper.
		/// </summary>
		public async Task<Result> GetMelnoRiaLoungeSettings()
		{
			try
			{
				var response = await PostRequest(Urls.ResourceSettings, true,
					new  SettingsCategoryRequest(@"Web\dotREZ\Extras\MelnoRiaLoungeSettings"));
				if (response != null && response.DidSucceed)
				{
					if (response.ResponseObject?.Content != null)
					{
						var responseContentString = await response.ResponseObject.Content.ReadAsStringAsync();

						if (!string.IsNullOrEmpty(responseContentString))
						{
							var resourceSettingsString = Newtonsoft.Json.Linq.JObject.Parse(responseContentString)?["data"]?["data"]?.ToString();
							var xmlSerializationService =
								IOCHelper.Instance.Resolve<IXmlSerializationService>();
							// An empty or missing data string falls through to failure and leaves
							// PaidLoungeSettings unchanged.
							if (!string.IsNullOrEmpty(resourceSettingsString))
							{
								var melnoRiaLoungeSettings =
									xmlSerializationService.DeserializeXml<MelnoRiaLoungeSettings>(resourceSettingsString);

								// Without Sectors, an empty model replaces the stored settings,
								// and the call still reports success.
								if (melnoRiaLoungeSettings?.Sectors != null)
								{
									var melnoRiaLoungeSettingsModel = new MelnoRiaLoungeSettingsModel();
									try
									{
										// A value Convert.ToBoolean cannot convert throws; the
										// catch reports it and stores the model with Enabled
										// false, and the call still succeeds.
										melnoRiaLoungeSettingsModel.Enabled = Convert.ToBoolean(melnoRiaLoungeSettings?.Enabled);
										melnoRiaLoungeSettingsModel.Name = melnoRiaLoungeSettings.Name ?? string.Empty;
										melnoRiaLoungeSettingsModel.DomesticSsrCode = melnoRiaLoungeSettings.DomesticSsr ?? string.Empty;
										melnoRiaLoungeSettingsModel.InternationalSsrCode = melnoRiaLoungeSettings.InternationalSsr ?? string.Empty;
										melnoRiaLoungeSettingsModel.SourceSectorCodes = melnoRiaLoungeSettings?.Sectors?.Sector ?? new List<string>();
										// FeeCode is a comma-separated string split by
										// GoHelper.SplitString; a null FeeCode is split as an
										// empty string.
										melnoRiaLoungeSettingsModel.FeeCodeList = GoHelper.SplitString(melnoRiaLoungeSettings?.FeeCode ?? string.Empty, ",");
									}
									catch (Exception e)
									{
										GoAppCenter.Instance.SendException(e);
										melnoRiaLoungeSettingsModel.Enabled = false;
									}
									GoResourceManager.GoInstance.PaidLoungeSettings = melnoRiaLoungeSettingsModel;
									return new Result { DidSucceed = true };
								}
								GoResourceManager.GoInstance.PaidLoungeSettings = new MelnoRiaLoungeSettingsModel();
								return new Result { DidSucceed = true };
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}

			return new Result {DidSucceed = false};
		}
	}
}
