/*
 * Retrieves a booking with a query built from the retrieval details held in
 * BookingRetrievalManager, parses the JSON response into shared singleton managers, then loads
 * pricing and builds per-journey cart totals. RetrieveOutStateBooking sends the retrieve request
 * and loads the booking, passenger, contact and sales data. In the manage flow it rejects group
 * fares, then calls RetrievePriceSummary. RetrievePriceSummary requests the booking again and sets
 * PriceSummary, PriceBreakdown, Passengers and the passenger counts, in that order. It then fills
 * the shopping cart's passenger groups, seat fee totals and bag fee totals for the first two
 * journeys. The two entry points share the IsRunning flag, so the flag must be cleared before the
 * nested pricing call.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Xamarin.Forms;
using System.Linq;
using System.Net.Http;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions;
using HtmlAgilityPack;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using ChargeType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.ChargeType;
using FeeType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.FeeType;
using LegSsr = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.LegSsr;
using LegClass = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.LegClass;
using InfantFee = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.InfantFee;
using PassengerFee = MelnoRia.Services.DllCode.MobileServices.Models.Booking.PassengerFee;
using FlightType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.FlightType;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.ChargeTypeExtensions;


namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    /// Overrides the retrieval and price summary steps of BookingService and adds the parsing and
    /// total-building steps that those overrides use.
    /// </summary>
    public class GoBookingService : BookingService
    {

        /// <summary>
        /// Chains the booking retrieval with a boarding pass request, so the boarding pass is
        /// fetched only after the booking and its check-in journeys are loaded into BookingManager.
        /// </summary>
        public async Task<Result> RetrieveBookingAndBoardingPasses()
        {
            Result resultstatus = await RetrieveOutStateBooking();
            if(!resultstatus.DidSucceed)
            {
                return resultstatus;
            }

            List<CheckInJourney> CheckInJourneys = BookingManager.Instance.BookingDetail?.CheckInJourneys;
            // LastOrDefault takes the latest match in list order, so when both the outbound and
            // the return journeys are fully checked in, the return journey is used.
            CheckInJourney CurrentJourney = CheckInJourneys?.Where(x => x.AllPassengersCheckedIn)?.LastOrDefault();
            if (CurrentJourney == null || CurrentJourney.Journey == null)
            {
                // Reuses the retrieval's own Result with DidSucceed cleared, so its ErrorMessage
                // is whatever the retrieval left there.
                resultstatus.DidSucceed = false;
                return resultstatus;
            }
            else {
                Result webResult = await BoardingPassManager.Instance.RetrieveBoardingPass(BookingRetrievalManager.Instance.ReservationNumber, CurrentJourney.Journey);
                if(!webResult.DidSucceed)
                {
                    return webResult;
                }
            }
            return new Result { DidSucceed = true };

        }
       
        /// <summary>
        /// Unlike RetrieveOutStateBooking, a call made while IsRunning is set reports failure here
        /// rather than success.
        /// </summary>
        public override async Task<Result> RetrievePriceSummary()

        {
            if (IsRunning)
				return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToGetPriceSummary };

			IsRunning = true;

			// Each call makes a fresh request for the booking rather than reusing the response
			// already read by RetrieveOutStateBooking.
			var response = await GetRequest(Urls.Booking, true);

			Result validateResult = await ValidateResponse(response);

			if (!validateResult.DidSucceed)
			{
				IsRunning = false;
				return validateResult;
			}

            try
            {
                // The body is read once as a string, and each parser below gets its own JObject
                // parsed from that string.
                var content = await response.ResponseObject.Content.ReadAsStringAsync();
			    var priceSummary = ParsePriceSummary(JObject.Parse(content));
  
				// ParsePriceSummary returns null when data.breakdown is missing, and then the
				// earlier PriceSummary is kept and used by the build steps below.
				if (priceSummary != null)
					BookingManager.Instance.PriceSummary = priceSummary;

                PriceBreakdown priceBreakdown = ParsePriceBreakDown(JObject.Parse(content));
                if (priceBreakdown != null)
                    BookingManager.Instance.PriceBreakdown = priceBreakdown;

                // Must run before the build steps: getPaxTypeCount reads the booking counts set
                // here, and the seat, bag and infant totals read the passenger fees loaded here.
                parsePassengersIntoBookingManager(JObject.Parse(content));

                // These steps only read BookingManager.PriceSummary.Journeys, so they depend on a
                // PriceSummary having been stored above or on an earlier call.
                BuildPassengerGroups();
                BuildSeatFeeTotals();
                BuildBagFeeTotals(JObject.Parse(content));
                


                IsRunning = false;
				return new Result { DidSucceed = true };

			}
			catch (System.Exception ex)
			{
				// Any parse or build exception ends up here; IsRunning is cleared so that later
				// calls are not refused.
				GoAppCenter.Instance.SendException(ex);
				IsRunning = false;
		        GoAppCenter.Instance.SendException(ex);
				return new Result { DidSucceed = false, ErrorMessage = AppResources.InvalidParseOfPriceSummary };

            }
        }

        /// <summary>
        /// Gathers every passenger segment of every journey in the raw JSON, then fills the
        /// outbound total from the first PriceSummary journey and the return total from the second.
        /// ReturnBagFeeTotal is left unchanged when there is only one journey.
        /// </summary>
        public void BuildBagFeeTotals(JObject content)
        {
            if (content == null)
            {
                return;
            }
            JToken dataJourneys = content["data"]["journeys"];
            List<PassengerSegment> allPassengerSegments = new List<PassengerSegment>();
            foreach (JToken journey in dataJourneys)
            {
                foreach (JToken segment in journey["segments"])
                {
                    // passengerSegment is an object keyed per passenger, so it converts to a
                    // dictionary and only its values are kept.
                    Dictionary<string, PassengerSegment> journeysAll = segment["passengerSegment"].ToObject<Dictionary<string, PassengerSegment>>();
                    if (journeysAll != null)
                    {
                        foreach (KeyValuePair<string, PassengerSegment> passSegment in journeysAll)
                        {
                            allPassengerSegments.Add(passSegment.Value);
                        }


                    }
                }
            }
            List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey> journeys = BookingManager.Instance.PriceSummary.Journeys;
            if (journeys == null || !journeys.Any())
            {
                return;
            }
            
            // The same flattened segment list is passed for both journeys; BuildBagFeeTotal
            // separates them by origin station.
            BookingManager.Instance.ShoppingCart.OutboundBagFeeTotal = BuildBagFeeTotal(allPassengerSegments, journeys?[0]);

            if (journeys.Count > 1)
            {
                BookingManager.Instance.ShoppingCart.ReturnBagFeeTotal = BuildBagFeeTotal(allPassengerSegments, journeys?[1]);
            }
        }

        /// <summary>
        /// First gathers every passenger SSR fee whose code belongs to the bag SSR group. Then, for
        /// each SSR on a passenger segment whose market origin equals the journey's departure
        /// station, it adds the first gathered fee with the same SSR code. Each fee counts as its
        /// non-discount charges minus its discount charges. Example: a fee with a 30 service charge
        /// and a 5 discount adds 25 per matching SSR, so two passengers each holding it on the
        /// outbound give 50.
        /// </summary>
        public decimal BuildBagFeeTotal(List<PassengerSegment> allPassengerSegments, global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey journey)
        {
            var passengers = BookingManager.Instance.Passengers;
            decimal totalBagFeeBD = 0;
            List<PassengerFee> Baggages = new List<PassengerFee>();
            // When the resources hold no bag group, no fee qualifies and the result is 0.
            SsrGroupResource group = ResourcesManager.Instance.SsrGroups.FirstOrDefault(g => g.SsrGroupCode.Equals(Constants.SsrBagGroup));
            foreach (var kvp in passengers)
            {
                if (kvp.Value.Fees != null)
                {
                    foreach (PassengerFee fee in kvp.Value.Fees)
                    {
                        if (fee.Type == FeeType.SsrFee && group != null)
                        {
                            if (group.Ssrs?.FirstOrDefault(ssr => ssr.SsrCode.Equals(fee.SsrCode)) != null)
                            {
                                Baggages.Add(fee);
                            }
                        }
                    }
                }
            }
            // Without bag fees no segment SSR can match, so the segment scan is skipped.
            if (!Baggages.Any())
            {
                return totalBagFeeBD;
            }
            foreach (PassengerSegment segment in allPassengerSegments)
            {
                if (segment.Ssrs != null)
                {
                    foreach (PassengerSsr ssr in segment.Ssrs)
                    {
                        // Only the origin is compared, so an SSR on a later segment of a
                        // connecting journey, which has a different origin, is not counted for
                        // this journey.
                        if (ssr.Market.Origin.Equals(journey.DepartureStation))
                        {
                            // Matching is by SSR code only, so every SSR with that code is priced
                            // with the first gathered fee's charges.
                            PassengerFee listedSsr = Baggages.FirstOrDefault(fee => fee.SsrCode.Equals(ssr.SsrCode));
                            if (listedSsr != null)
                            {
                                // Discount amounts are summed separately and subtracted, so they
                                // are taken as stored as positive values.
                                decimal baseCharge = listedSsr.ServiceCharges.Where(charge => charge.Type != ChargeType.Discount).Sum(charge => charge.Amount);
                                decimal discountCharge = listedSsr.ServiceCharges.Where(charge => charge.Type == ChargeType.Discount).Sum(charge => charge.Amount);
                                decimal totalBagFee = baseCharge - discountCharge;
                                totalBagFeeBD += totalBagFee;
                            }
                        }
                    }
                }
            }
            return totalBagFeeBD;

        }

        /// <summary>
        /// Mirrors BuildBagFeeTotals: outbound from the first journey, return from the second, and
        /// the return total is untouched for one-way bookings.
        /// </summary>
        public void BuildSeatFeeTotals()
        {
            List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey> journeys = BookingManager.Instance.PriceSummary.Journeys;
            if (journeys == null || !journeys.Any())
            {
                return;
            }
            BookingManager.Instance.ShoppingCart.OutboundSeatFeeTotal = BuildSeatTotal(journeys[0]);

            if (journeys.Count > 1)
            {
                BookingManager.Instance.ShoppingCart.ReturnSeatFeeTotal = BuildSeatTotal(journeys[1]);
            }
        }

        /// <summary>
        /// Gathers the seat fees of all passengers and keeps their ServiceCharge, Note and Discount
        /// charges. It then keeps only the charges whose Detail starts with the departure station
        /// of one of the journey's segments, compared without case. The result is the kept
        /// non-discount amounts minus the discount amounts.
        /// </summary>
        public decimal BuildSeatTotal(Journey journey)
        {
            var passengers = BookingManager.Instance.Passengers;
            decimal totalSeatFee = 0;
            List<PassengerFee> Seats = new List<PassengerFee>();
            foreach (var kvp in passengers)
            {
                if (kvp.Value.Fees != null)
                {
                    foreach (PassengerFee fee in kvp.Value.Fees)
                    {
                        if (fee.Type == FeeType.SeatFee)
                        {
                            Seats.Add(fee);
                        }
                    }
                }
            }
            List<global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.ServiceCharge> chargesForJourney = new List<global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.ServiceCharge>();
            if (!Seats.Any())
            {
                return totalSeatFee;
            }
            foreach (PassengerFee seat in Seats)
            {
                // Charges of any other type on a seat fee are not counted in either direction.
                foreach (global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.ServiceCharge charge in seat.ServiceCharges.Where(charge => charge.Type == ChargeType.ServiceCharge || charge.Type == ChargeType.Note || charge.Type == ChargeType.Discount)
                    )
                {
                    chargesForJourney.Add(charge);
                }
            }
            List<global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.ServiceCharge> journeyCharges = chargesForJourney.ToList().Where(
                    charge => {
                        foreach (Segment segment in journey.SegmentsList)
                        {
                            // The first three characters of Detail act as the station key; a null
                            // Detail makes the comparison null, so the charge is dropped.
                            if (charge.Detail?.Substring(0, 3)?.Equals(segment.DepartureStation, StringComparison.OrdinalIgnoreCase) == true)
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                    ).ToList();
            // Example: kept charges of 10 ServiceCharge, 2 Note and 3 Discount give 12 − 3 = 9, so
            // Note amounts add to the total.
            var baseCharge = journeyCharges.Where(charge => charge.Type != ChargeType.Discount).Sum(charge => charge.Amount);
            var discountCharge = journeyCharges.Where(charge => charge.Type == ChargeType.Discount).Sum(charge => charge.Amount);
            totalSeatFee = baseCharge - discountCharge;
            return totalSeatFee;
        }
        /// <summary>
        /// Stores outbound groups from the first journey and, when present, return groups from the
        /// second. ReturnPassengerGroups keeps its old value for one-way bookings.
        /// </summary>
        public void BuildPassengerGroups()
        {
            List<Journey> journeys = BookingManager.Instance.PriceSummary.Journeys;
            if(journeys == null || !journeys.Any())
            {
                return;
            }

            BookingManager.Instance.ShoppingCart.OutboundPassengerGroups = BuildPaxGroupsForJourney(journeys?[0]);

            if(journeys.Count>1)
            {
                BookingManager.Instance.ShoppingCart.ReturnPassengerGroups = BuildPaxGroupsForJourney(journeys?[1]);
            }
        }
        /// <summary>
        /// For each fare on each segment, groups the passenger fares by type and prices the type
        /// from its first fare only. That fare's FarePrice, TravelFee and Tax amounts are
        /// multiplied by the booking count for the type. Groups of the same type on different
        /// segments are summed. Example: two adults on two segments, each segment with FarePrice
        /// 50, TravelFee 5 and Tax 3, give FareTotal 200, FeesTotal 20 and TaxesTotal 12. An infant
        /// group is appended afterwards when any passenger carries an infant.
        /// </summary>
        public List<PaxGroup> BuildPaxGroupsForJourney(Journey journey)
        {
            List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Segment> journeySegments = journey.Segments?.Items;
            List<PaxGroup> paxGroups = new List<PaxGroup>();

            if (journeySegments != null)
            {
                foreach (global::MelnoRia.Services.DllCode.MobileViewModels.Models.Segment segment in journeySegments)
                {
                    List<global::MelnoRia.Services.DllCode.MobileServices.Models.Fare> segmentListOfFares = segment.Fares?.Items;

                    if (segmentListOfFares != null)
                    {
                        foreach (global::MelnoRia.Services.DllCode.MobileServices.Models.Fare fare in segmentListOfFares)
                        {
                            List<PassengerFare> listFaresOfSegment = fare.PassengerFares;
                            if (listFaresOfSegment != null)
                            {
                                var listFaresGroupedByPassengerType = listFaresOfSegment.GroupBy(passFare => passFare.PassengerType);

                                foreach (IGrouping<string, PassengerFare> group in listFaresGroupedByPassengerType)
                                {
                                    PassengerFare firstPassegnerFare = group.First();
                                    // The multiplier comes from the booking counts, not from the
                                    // number of fares in the group.
                                    int countOfPassegnerType = getPaxTypeCount(firstPassegnerFare.PassengerType);
                                    global::MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge serviceCharge = firstPassegnerFare.ServiceCharges.FirstOrDefault(charge => charge.Type == ChargeType.FarePrice);

                                    var feesInFirstFare = firstPassegnerFare.ServiceCharges.Where(charge => charge.Type == ChargeType.TravelFee);
                                    var taxesInFirstFare = firstPassegnerFare.ServiceCharges.Where(charge => charge.Type == ChargeType.Tax);
                                    decimal feeTotal = 0;
                                    decimal taxesTotal = 0;
                                    foreach (global::MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge fee in feesInFirstFare)
                                    {
                                        feeTotal += fee.Amount;
                                    }
                                    foreach (global::MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge tax in taxesInFirstFare)
                                    {
                                        taxesTotal += tax.Amount;
                                    }
                                    // Supplies the display name; the type code must exist in the
                                    // resource passenger types.
                                    PaxType typeObject = ResourcesManager.Instance.PassengerTypes.FirstOrDefault(arg => arg.TypeCode == firstPassegnerFare.PassengerType);

                                    PaxGroup paxGroup = new PaxGroup
                                    {
                                        PaxGroupTypeCode = firstPassegnerFare.PassengerType,
                                        FareTotal = serviceCharge.Amount * countOfPassegnerType,
                                        Currency = serviceCharge.CurrencyCode,
                                        FeesTotal = feeTotal * countOfPassegnerType,
                                        TaxesTotal = taxesTotal * countOfPassegnerType,
                                        PaxGroupTypeName = typeObject.Name,
                                        PaxTypeCount = countOfPassegnerType
                                    };

                                    if (paxGroups.Where(u => u.PaxGroupTypeCode == firstPassegnerFare.PassengerType).Any())
                                    {
                                        // Select runs only because ToList forces it; it changes
                                        // the existing group in place. Only the three totals
                                        // accumulate, while currency, name and count keep the
                                        // first segment's values.
                                        paxGroups.Where(S => S.PaxGroupTypeCode == firstPassegnerFare.PassengerType).Select(S =>
                                        {
                                            S.FareTotal += paxGroup.FareTotal;
                                            S.FeesTotal += paxGroup.FeesTotal;
                                            S.TaxesTotal += paxGroup.TaxesTotal;
                                            return S;
                                        }).ToList();
                                    }
                                    else
                                    {
                                        paxGroups.Add(paxGroup);

                                    }
                                }
                            }
                        }

                    }
                }
            }
            Dictionary<string, Passenger> passengers = BookingManager.Instance.Passengers;
            // Infants get one group priced from a single infant fee: the first fee with the infant
            // SSR code whose FlightReference contains the first segment's departure station. Its
            // amounts are multiplied by the infant count. When no such fee exists, the
            // null-propagating steps yield zero totals and an empty currency.
            if (passengers.Any(o => o.Value.Infant != null))
            {
                int countOfPassegnerType = getPaxTypeCount(Constants.PassengerTypeInfant);
                string firstsegment = journeySegments.FirstOrDefault().DepartureStation;
                InfantFee infantPassegnerFee = passengers.Where(x => x.Value.Infant?.Fees != null).SelectMany(y => y.Value.Infant.Fees)?.FirstOrDefault(x => x.Code == Constants.SsrInfant && x.FlightReference.Contains(firstsegment));
                var serviceChargeList = infantPassegnerFee?.ServiceCharges;
                // Infant fee charge types go through ToChargeType before they are compared with
                // ChargeType values.
                decimal? feeTotal = (decimal?)serviceChargeList?.Where(charge => charge.Type.ToChargeType() == ChargeType.TravelFee).Sum(o => o.Amount);
                decimal? taxesTotal = (decimal?)serviceChargeList?.Where(charge => charge.Type.ToChargeType() == ChargeType.Tax).Sum(o => o.Amount);
                // For infants the fare amount is taken from the ServiceCharge-type charge, not
                // from a FarePrice charge.
                var farePrice = serviceChargeList?.FirstOrDefault(charge => charge.Type.ToChargeType() == ChargeType.ServiceCharge);
                PaxGroup paxGroup = new PaxGroup
                {
                    PaxGroupTypeCode = Constants.PassengerTypeInfant,
                    FareTotal = ((decimal?)farePrice?.Amount) * (decimal)countOfPassegnerType ?? 0m,
                    Currency = farePrice?.CurrencyCode ?? string.Empty,
                    FeesTotal = (feeTotal * (decimal)countOfPassegnerType).GetValueOrDefault(),
                    TaxesTotal = (taxesTotal * (decimal)countOfPassegnerType).GetValueOrDefault(),
                    PaxGroupTypeName = "Infant",
                    PaxTypeCount = countOfPassegnerType
                };
                paxGroups.Add(paxGroup);
            }
            return paxGroups;
        }
        /// <summary>
        /// Maps the passenger type codes ADT, CHD and INF to the booking counts; any other code
        /// falls back to the adult count. The counts are recomputed by
        /// parsePassengersIntoBookingManager only in the CheckIn and Manage flows.
        /// </summary>
        private int getPaxTypeCount(string passengerType)
        {
            switch (passengerType)
            {
                case "ADT":
                    {
                        return BookingManager.Instance.Booking.AdultCount;
                    }
                case "CHD":
                    {
                        return BookingManager.Instance.Booking.ChildCount;
                    }
                case "INF":
                    {
                        return BookingManager.Instance.Booking.InfantCount;
                    }
                default:
                    {
                        return BookingManager.Instance.Booking.AdultCount;
                    }
            }
        }
        /// <summary>
        /// Returns null, before reading anything else, when data.breakdown is absent. Otherwise it
        /// builds one Journey per JSON journey, with its times, stations, stops, flight type, key,
        /// segments and pax groups. Values that fail TryParse keep their defaults: 0 for amounts
        /// and stops, and DateTime.MinValue for times.
        /// </summary>
        public global::MelnoRia.Services.DllCode.MobileViewModels.Models.PriceSummary ParsePriceSummary(JObject content)
        {
            global::MelnoRia.Services.DllCode.MobileViewModels.Models.PriceSummary priceSummary = new global::MelnoRia.Services.DllCode.MobileViewModels.Models.PriceSummary();

            if (content["data"]?["breakdown"] == null)
                return null;

            decimal balanceDue = 0;

            JToken data = content["data"];
                        
            decimal.TryParse(content["data"]["breakdown"]["balanceDue"].ToString(), out balanceDue);
            priceSummary.BalanceDue = balanceDue;
            priceSummary.BookingCurrency = data["currencyCode"].ToString();
            foreach (JToken journey in data["journeys"])
            {
                Journey currentJourney = new Journey();

                DateTime sta;
                DateTime.TryParse(journey["designator"]["arrival"].ToString(), out sta);

                DateTime std;
                DateTime.TryParse(journey["designator"]["departure"].ToString(), out std);

                currentJourney.STA = sta;
                currentJourney.STD = std;
                currentJourney.DepartureStation = journey["designator"]["origin"].ToString();
                currentJourney.ArrivalStation = journey["designator"]["destination"].ToString();

                int stops;
                int.TryParse(journey["stops"].ToString(), out stops);
                currentJourney.Stops = stops;
                
                
                string returnType = journey["flightType"].ToString();
                // Routes the text through the FlightType enum, so a numeric or named value is
                // stored as the member name; text matching no member throws.
                currentJourney.JourneyFlightType = Enum.Parse(typeof(FlightType), returnType).ToString();
                currentJourney.SellKey = journey["journeyKey"].ToString();
                currentJourney.SegmentsList = parseJourneySegments(journey);
                // Both properties refer to the same list, so BuildPaxGroupsForJourney, which reads
                // Segments.Items, and BuildSeatTotal, which reads SegmentsList, see the same
                // segments.
                currentJourney.Segments.Items = currentJourney.SegmentsList;
                currentJourney.PaxGroups = parsePaxGroups(currentJourney, content["data"]["passengers"] as JToken);
                
                priceSummary.Journeys.Add(currentJourney);
            }
           
            // The promotion code replaces the PriceSummary default only when it is non-empty.
            string _promotionCode = data["typeOfSale"]["promotionCode"]?.ToString();
            if(!string.IsNullOrEmpty(_promotionCode))
            {
                priceSummary.PromotionCode = _promotionCode;
            }
            return priceSummary;
        }

        /// <summary>
        /// Adds to the journey's own PaxGroups list one group per passenger type, built from the
        /// first fare of that type found across the segments. Later fares of the same type are
        /// skipped, so the totals here are per passenger for one fare, unlike the summed totals of
        /// BuildPaxGroupsForJourney. A charge with no Code and no TicketCode sets the fare total.
        /// Other charges are sorted by FeeTags into taxes or fees; BaseFare-tagged and untagged
        /// codes are not counted.
        /// </summary>
        private List<PaxGroup> parsePaxGroups(global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey journey, JToken passengersData)
        {
            // The list is changed in place and returned, so it must be non-null on the new
            // Journey.
            List<PaxGroup> paxGroups = journey.PaxGroups;
            List<string> paxList = new List<string>();
            List<FeeTag> feeTags = ResourcesManager.Instance.FeeTags;

            foreach (JToken passenger in passengersData)
            {
                // Each passenger entry is a property of the passengers object; Children yields its
                // value, from which the type code is read.
                string paxType = passenger.Children()["passengerTypeCode"].First().Value<string>();

                paxList.Add(paxType);
            }

            foreach(var segment in journey.SegmentsList)
            { 
                foreach (var fare in segment.Fares.Items)
                {
                    if (fare.PassengerFares != null)
                    {
                        foreach (PassengerFare paxFareItem in fare.PassengerFares)
                        {
                            PaxGroup existingPaxGroup = paxGroups.FirstOrDefault(x => x.PaxGroupTypeCode == paxFareItem.PassengerType);
                            if (existingPaxGroup == null)
                            {
                                existingPaxGroup = new PaxGroup();
                                existingPaxGroup.PaxGroupTypeCode = paxFareItem.PassengerType;
                                if (paxFareItem.PassengerType == Constants.PassengerTypeAdult)
                                {
                                    existingPaxGroup.PaxGroupTypeName = AppResources.Adult;
                                }
                                else if (paxFareItem.PassengerType == Constants.PassengerTypeChild)
                                {
                                    existingPaxGroup.PaxGroupTypeName = AppResources.Child;
                                }
                                else if (paxFareItem.PassengerType == Constants.PassengerTypeInfant)
                                {
                                    existingPaxGroup.PaxGroupTypeName = AppResources.Infant;
                                }
                                existingPaxGroup.Currency = paxFareItem.CurrencyCode;
                                // Counts entries of this type in the passengers data; for example
                                // ADT, ADT and CHD give an adult count of 2.
                                existingPaxGroup.PaxTypeCount = paxList.Where(x => x == paxFareItem.PassengerType).Count();
                                existingPaxGroup.FeesTaxesItemized = new FeesTaxesItemized();
                                existingPaxGroup.FeesTaxesItemized.Fees = new List<Fee>();
                                existingPaxGroup.FeesTaxesItemized.Taxes = new List<Tax>();
                                foreach (var serviceCharge in paxFareItem.ServiceCharges)
                                {
                                    // Assignment rather than addition, so if several such charges
                                    // exist the last one sets the fare total.
                                    if (serviceCharge.Code == null && serviceCharge.TicketCode == null)
                                    {
                                        //This is the base fare
                                        existingPaxGroup.FareTotal = serviceCharge.Amount;
                                    }
                                    else
                                    {
                                        var tag = feeTags.FirstOrDefault(x => x.FeeCode == serviceCharge.Code);
                                        if (tag != null)
                                        {
                                            if (tag.FeeType == FeeType.Tax)
                                            {
                                                existingPaxGroup.TaxesTotal = existingPaxGroup.TaxesTotal + serviceCharge.Amount;
                                                existingPaxGroup.FeesTaxesItemized.Taxes.Add(serviceCharge.ToTax());
                                                // The per-passenger totals are copied after each
                                                // addition, so they always match the running group
                                                // totals.
                                                existingPaxGroup.FeesTaxesItemized.TaxesTotalPerPax = existingPaxGroup.TaxesTotal;
                                            }
                                            else
                                            {
                                                if (tag.FeeType != FeeType.BaseFare)
                                                {
                                                    existingPaxGroup.FeesTotal = existingPaxGroup.FeesTotal + serviceCharge.Amount;
                                                    existingPaxGroup.FeesTaxesItemized.Fees.Add(serviceCharge.ToFee());
                                                    existingPaxGroup.FeesTaxesItemized.FeesTotalPerPax = existingPaxGroup.FeesTotal;
                                                }
                                            }
                                            existingPaxGroup.FeesTaxesItemized.PaxType = paxFareItem.PassengerType;
                                        }

                                    }
                                }
                                paxGroups.Add(existingPaxGroup);
                            }
                        }
                    }
                }
            }

            return paxGroups;
        }

        /// <summary>
        /// Returns default(DateTime) when the text does not parse.
        /// </summary>
        private System.DateTime parseDate(JToken jToken)
        {
            DateTime parsedDate;
            DateTime.TryParse(jToken.ToString(), out parsedDate);
            return parsedDate;
        }

        /// <summary>
        /// Deserializes each segment, then sets its stations and times from the designator, with
        /// Sta and Std mirroring the arrival and departure times. Passenger segments, fares and
        /// legs are appended to collections that must already be non-null after deserialization.
        /// </summary>
        private List<Segment> parseJourneySegments(JToken dataJourney)
        {
            List<Segment> listSegments = new List<Segment>();

            foreach (var token in dataJourney["segments"])
            {
                Segment segment = token.ToObject<Segment>();

                var Designator = token["designator"];

                segment.ArrivalStation = Designator["destination"].ToString();
                segment.Origin = Designator["origin"].ToString();
                segment.ArrivalTime = parseDate(Designator["arrival"]);
                segment.DepartureTime = parseDate(Designator["departure"]);
                segment.Sta = segment.ArrivalTime;
                segment.Std = segment.DepartureTime;

                // Values enumerates each passenger's entry in the passengerSegment object.
                foreach (var pax in token["passengerSegment"].Values())
                {
                    PassengerSegment segmentPassenger = pax.ToObject<PassengerSegment>();

                    var seats = pax["seats"]?.ToObject<List<PassengerSeat>>();

                    if (seats != null)
                    {
                        // Overwritten for each passenger who has seats, so PaxSeats ends with the
                        // last such passenger's seats. Every such passenger's seats are still
                        // passed to AncillaryManager.
                        segment.PaxSeats = seats;
                        AncillaryManager.Instance.AddToPreviouslyAssignedSeats(seats);
                    }

                    segment.PassengerSegments.Add(segmentPassenger);
                }

                foreach (var fare in token["fares"])
                {
                    global::MelnoRia.Services.DllCode.MobileServices.Models.Fare segmentFare = fare.ToObject<global::MelnoRia.Services.DllCode.MobileServices.Models.Fare>();

                    segment.Fares.Items.Add(segmentFare);
                }

                var legs = ParseLegs(token);

                segment.LegItems.Items.AddRange(legs);

                listSegments.Add(segment);
            }
            return listSegments;
        }

        /// <summary>
        /// Deserializes each leg, sets its stations and times from the leg designator, and builds
        /// its flight designator, SSRs, nests and, per nest, leg classes.
        /// </summary>
        public List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Leg> ParseLegs(JToken segment)
        {
            JToken legs = segment["legs"];

            List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Leg> legItems = new List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Leg>();

            foreach (var leg in legs)
            {
                
                global::MelnoRia.Services.DllCode.MobileViewModels.Models.Leg Leg = leg.ToObject<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Leg>();

                JToken designator = leg["designator"];

                Leg.ArrivalStation = designator["destination"].ToString();
                Leg.DepartureStation = designator["origin"].ToString();
                Leg.Sta = parseDate(designator["arrival"]);
                Leg.Std = parseDate(designator["departure"]);

                // Carrier code and flight number are first taken from the operating fields. Both
                // are then overwritten from the segment identifier below, so the final values
                // always come from that identifier.
                Leg.FlightDesignator = new FlightDesignator
                {
                    CarrierCode = leg["operatingCarrier"] == null ? string.Empty : leg["operatingCarrier"].ToString(),
                    FlightNumber = leg["operatingFlightNumber"] == null ? string.Empty : leg["operatingFlightNumber"].ToString()
                };


                // A space stands in for a missing or null suffix.
                Leg.FlightDesignator.OpSuffix = leg["operatingOpSuffix"] == null ? ' ' : leg["operatingOpSuffix"].Value<char?>() ?? ' ';
                var designation = segment["identifier"].ToObject<FlightDesignator>();
                Leg.FlightDesignator.CarrierCode = designation.CarrierCode;
                Leg.FlightDesignator.FlightNumber = designation.FlightNumber;

                Leg.LegSsrs = new LegSsrs
                {
                    Items = leg["ssrs"].ToObject<List<LegSsr>>()
                };

                Leg.LegNests = new LegNests
                {
                    Items = leg["nests"].ToObject<List<LegNest>>()
                };

               // The loop is skipped when the nests array deserialized to no list.
               if(Leg.LegNests?.Items != null)
                {
                    for(int i = 0; i < Leg.LegNests.Items.Count; i++)
                    {
                        //We need to do this 3 layers down from the Segments because there are not type C#
                        //classes for them that can be parsed. We only need the classes of these for the totals.
                        Leg.LegNests.Items[i].LegClasses = new LegClasses
                        {
                            Items = leg["nests"][i]["legClasses"].ToObject<List<LegClass>>()
                        };
                    }
                }

                legItems.Add(Leg);
            }
            return legItems;
        }

        /// <summary>
        /// When the breakdown key is absent an empty PriceBreakdown is returned, not null, so the
        /// caller's null check passes and the stored breakdown is replaced.
        /// </summary>
        public PriceBreakdown ParsePriceBreakDown(JObject content)
        {
            PriceBreakdown priceBreakdown = new PriceBreakdown();
            JToken data = content["data"]["breakdown"];
            if (data != null)
                priceBreakdown = data.ToObject<PriceBreakdown>();
            return priceBreakdown;
        }

        /// <summary>
        /// Replaces BookingManager.Passengers, with null if conversion failed. In the CheckIn and
        /// Manage flows it then resets and recounts the passenger types. An adult carrying an
        /// infant adds one adult and one infant, and other codes are ignored. Example: two adults,
        /// one with an infant, plus one child give counts of 2, 1 and 1. Other flows keep their
        /// existing counts.
        /// </summary>
        private bool parsePassengersIntoBookingManager(JObject content)
        {
            try
            {
                BookingManager.Instance.Passengers = jObjectToPassengersDictionary(content);
                if (BookingManager.Instance.Flow.Equals(BookingManager.Flows.CheckIn) ||
                    BookingManager.Instance.Flow.Equals(BookingManager.Flows.Manage))
                {
                    if (BookingManager.Instance.Passengers != null)
                    {
                        BookingManager.Instance.ResetPassengerCounts();
                        foreach (var kvp in BookingManager.Instance.Passengers)
                        {
                            if (!string.IsNullOrEmpty(kvp.Value.TypeCode))
                            {
                                switch (kvp.Value.TypeCode)
                                {
                                    case Constants.PassengerTypeAdult:

                                            BookingManager.Instance.Booking.AdultCount++;

                                            if (kvp.Value.Infant != null)
                                            {

                                                BookingManager.Instance.Booking.InfantCount++;


                                            }
                                        
                                        break;
                                    case Constants.PassengerTypeChild:

                                            BookingManager.Instance.Booking.ChildCount++;
                                       
                                        break;
                                    case Constants.PassengerTypeInfant:
                                        BookingManager.Instance.Booking.InfantCount++;
                                        break;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
        }

        /// <summary>
        /// The passengers object is keyed per passenger and becomes the dictionary keys; a
        /// conversion failure is reported and yields null.
        /// </summary>
        private Dictionary<string, Passenger> jObjectToPassengersDictionary(JObject content)
        {
            var passengers = content["data"]["passengers"];
            try
            {
                return passengers.ToObject<Dictionary<string, Passenger>>();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }

        /// <summary>
        /// A call made while IsRunning is set returns success without doing anything, so callers go
        /// on with whatever booking state is already loaded.
        /// </summary>
        public override async Task<Result> RetrieveOutStateBooking()
        {
            if (IsRunning)
                return new Result { DidSucceed = true };

            IsRunning = true;

            // The query carries only the retrieval values that are set; see buildQueryCollection.
            var response = await GetRequest(Urls.BookingRetrieve, true, buildQueryCollection(), true);

            Result validateResult = await ValidateResponse(response);

            if (!validateResult.DidSucceed)
            {
                IsRunning = false;
                return validateResult;
            }

            Result priceSummaryResult;

            try
            {
                var content = await response.ResponseObject.Content.ReadAsStringAsync();
				BookingServiceHelper BookingHelper = new BookingServiceHelper();
				// Each helper gets its own freshly parsed JObject from the same response text.
				BookingHelper.ParseAndLoadBooking(JObject.Parse(content), false);
				// NewInstance makes DependencyService return a new helper for each retrieval.
				var passengerInf = DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance);
				passengerInf.ParseAndLoad(JObject.Parse(content));

                ContactDetailsForPopup.Instance = DeserializeJson(content);
                GoPassengerFullyInfo.Instance.Passengers = jObjectToFullGoPassengersDictionary(JObject.Parse(content));
                // Failures in the sales and group checks are reported but do not stop the
                // retrieval.
                try
                {
                    JObject dataJSON = JObject.Parse(content);

                    if (dataJSON != null && dataJSON["data"] != null && dataJSON["data"]["sales"] != null)
                    {
                        Sales sales = JsonConvert.DeserializeObject<Sales>(dataJSON["data"]["sales"].ToString());

                        // Sales data is stored only when it has a domain code; otherwise
                        // BookingSaleInfo keeps its earlier values.
                        if (sales != null && !string.IsNullOrEmpty(sales?.source?.domainCode))
                        {
                            BookingSaleInfo.Instance.SaleDetails = sales;
                            BookingSaleInfo.Instance.ContactDetails = ContactDetailsForPopup.Instance;
                            BookingSaleInfo.Instance.PNR = BookingRetrievalManager.Instance.ReservationNumber;
                        }
                    }

                    if (BookingManager.Instance.Flow == BookingManager.Flows.Manage && ParseGroupBooking(JObject.Parse(content)))
                    {
                        // The flag is reset here because this return skips the reset further down.
                        IsRunning = false;
                        
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast
                        {
                            Title = "Error",
                            
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Description = BookingManager.Instance.Flow == BookingManager.Flows.Manage ? "Online Manage Booking is not available for this PNR at the moment." : "Online Check-in is not available for this PNR at the moment. Please proceed to the airport for Check-in."
                        });
                        BookingRetrievalManager.Instance.ClearRetrievedProperties();
                        return new Result{DidSucceed = false};
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            catch (Exception ex)
            {
                // A failure while loading the booking is turned into the first error found in the
                // response.
                IsRunning = false;

                GoAppCenter.Instance.SendException(ex);
                return await GetFirstError(response.ResponseObject);
            }

            // Must be cleared before RetrievePriceSummary, which refuses to run while IsRunning is
            // set.
            IsRunning = false;

            priceSummaryResult = await RetrievePriceSummary(); // pricing is loaded here!

            if (!priceSummaryResult.DidSucceed)
            {
                return priceSummaryResult;
            }

            // The snapshot is taken only after pricing has loaded.
            BookingManager.Instance.BookingSnapShotMode = true;

            CreateSnapShot();

            await RetrieveCheckInRequirements();

            return new Result { DidSucceed = true };

        }
        /// <summary>
        /// Reads contact P. When its email address, name and phone numbers are all present, it
        /// takes the email and the name and searches the phone list for the entry whose type text
        /// is "1". When several match, the last one wins. If any of the fields is missing it
        /// returns empty details; an exception is reported and yields a default-constructed
        /// instance.
        /// </summary>
        Models.ContactDetailsForPopup DeserializeJson(string strjson)
        {
            try
            {
                var contactInfo = JObject.Parse(strjson)["data"]["contacts"];

                string strPhoneNumber = string.Empty;

                if (contactInfo != null && contactInfo["P"] != null && contactInfo["P"]["emailAddress"] != null
                    && contactInfo["P"]["name"] != null && contactInfo["P"]["phoneNumbers"] != null)
                {
                    string strEmail = contactInfo["P"]["emailAddress"].ToString();


                    // Phone numbers that are not an array leave the phone text empty.
                    if (contactInfo["P"]["phoneNumbers"] is JArray)
                    {
                        foreach (var phonenumber in contactInfo["P"]["phoneNumbers"])
                        {
                            if ("1" == phonenumber["type"].ToString())
                            {
                                strPhoneNumber = phonenumber.ToString();
                            }
                        }
                    }

                    var objnumber = JsonConvert.DeserializeObject<PhoneNumber>(strPhoneNumber);

                    var objname = JsonConvert.DeserializeObject<Name>(contactInfo["P"]["name"].ToString());

                    return new ContactDetailsForPopup(strEmail, new List<PhoneNumber> { objnumber }, objname);
                }
                else
                {
                    return new ContactDetailsForPopup(string.Empty, new List<PhoneNumber>(), new Name());
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }

            return new ContactDetailsForPopup();

        }
        /// <summary>
        /// Adds only the retrieval values that are set, so the request carries only what the user
        /// supplied. A station that is selected but has no IATA code is still sent, with an empty
        /// value. BookingRetrievalManager.Instance.Booking must be non-null.
        /// </summary>
        private UriQueryCollection buildQueryCollection()
        {
            UriQueryCollection qc = new UriQueryCollection();

            if (BookingRetrievalManager.Instance.ReservationNumber != null)
                qc.Add(Constants.recordLocator, BookingRetrievalManager.Instance.ReservationNumber);

            if (BookingRetrievalManager.Instance.CardNumber != null)
                qc.Add(Constants.creditCard, BookingRetrievalManager.Instance.CardNumber);

            if (BookingRetrievalManager.Instance.Email != null)
                qc.Add(Constants.email, BookingRetrievalManager.Instance.Email);

            if (BookingRetrievalManager.Instance.LastName != null)
                qc.Add(Constants.LastName, BookingRetrievalManager.Instance.LastName);

            if (BookingRetrievalManager.Instance.FirstName != null)
                qc.Add(Constants.FirstName, BookingRetrievalManager.Instance.FirstName);

            if (BookingRetrievalManager.Instance.Booking.SelectedOriginStation != null)
                qc.Add(Constants.origin, BookingRetrievalManager.Instance.Booking.SelectedOriginStation.IATACode ?? string.Empty);

            if (BookingRetrievalManager.Instance.Booking.SelectedDestinationStation != null)
                qc.Add(Constants.destination, BookingRetrievalManager.Instance.Booking.SelectedDestinationStation.IATACode ?? string.Empty);

            return qc;
        }

        /// <summary>
        /// Looks only at the first fare of the first segment of each journey and returns true as
        /// soon as one has fareClassOfService equal to "G". Missing journeys give false, and any
        /// exception is reported and also gives false.
        /// </summary>
        public bool ParseGroupBooking(JObject content)
        {
            try
            {

                JToken journeys = content["data"]["journeys"];

                if (journeys is null)
                    return false;

                foreach (var journey in journeys.Children())
                {
                    // First throws on an empty segments array, which the catch below turns into
                    // false.
                    var fareClassOfService = journey["segments"] is null ? null : journey["segments"].First()?["fares"]?.First()?["fareClassOfService"];


                    if (fareClassOfService != null && !string.IsNullOrEmpty(fareClassOfService.ToString()) && fareClassOfService.ToString() == "G")
                    {
                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }


        /// <summary>
        /// Same conversion as jObjectToPassengersDictionary but into GoPassengerService values,
        /// used for GoPassengerFullyInfo; failure is reported and yields null.
        /// </summary>
        private Dictionary<string, GoPassengerService> jObjectToFullGoPassengersDictionary(JObject content)
        {
            var passengers = content["data"]["passengers"];
            try
            {
                return passengers.ToObject<Dictionary<string, GoPassengerService>>();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }

    }
}
