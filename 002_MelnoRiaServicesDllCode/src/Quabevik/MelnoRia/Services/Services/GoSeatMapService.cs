/*
 * Sells, removes and reads back passenger seat assignments on the current booking through HTTP
 * calls inherited from SeatMapService. Selling and deleting work the same way: each seat becomes
 * one request to a path built from its passenger and unit keys, and the loop stops at the first
 * refused request. After a fully successful batch the price summary is refreshed through
 * BookingService. Both methods guard themselves with the inherited IsRunning flag, which is set on
 * entry and cleared on every return after it. Reading purchased seats sends a GraphQL query and
 * flattens the nested journey, segment and passenger data into a list of GoPassengerSeat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Xamarin.Forms;
using GraphQlQuery = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.GraphQlQuery;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoSeatMapService : SeatMapService, IGoSeatMapService
    {
        /// <summary>
        /// Cached service filled on the first read of GoInstance; once DependencyService returns a
        /// non-null instance, later reads reuse it without resolving again.
        /// </summary>
        private static IGoSeatMapService _instance;
        public static IGoSeatMapService GoInstance
        {
            get
            {
                return _instance ?? (_instance = DependencyService.Get<IGoSeatMapService>());
            }
        }


        /// <summary>
        /// On success, ResponseObject holds the sold seats in input order. An empty list sends no
        /// seat requests but still refreshes the price summary and returns an empty list.
        /// </summary>
        public virtual async Task<Result> SellSeats(List<GoPassengerSeat> passengerSeats)
        {
            try
            {
                // A call made while another sell or delete is marked running sends no request,
                // leaves the flag to that call and reports success with no seat list.
                if (IsRunning)
                {
                    return new Result { DidSucceed = true };
                }

                IsRunning = true;

                var successfullySoldSeats = new List<GoPassengerSeat>();

                foreach (var paxSeat in passengerSeats)
                {
                    // Each seat is its own POST to the booking passenger path; for example,
                    // passenger P1 and unit U7 give BookingPassengers followed by "P1/seats/U7".
                    var url = $"{Urls.BookingPassengers}{paxSeat.PassengerKey}/seats/{paxSeat.UnitKey}";

                    var sellResultObject = await PostRequest(url);

                    var sellResult = await ValidateResponse(sellResultObject);

                    if (sellResult.DidSucceed)
                    {
                        successfullySoldSeats.Add(paxSeat);
                    }
                    else
                    {
                        // The flag must be cleared before this early return, or the guard would
                        // skip every later sell or delete. The seats sold before the failure go
                        // back with the failed result; with three seats and the second refused,
                        // the list holds only the first.
                        IsRunning = false;
                        sellResult.ResponseObject = successfullySoldSeats;
                        return sellResult;
                    }
                }

                // The price summary is refreshed only once every seat has sold, so totals reflect
                // the new seats. If the refresh fails, its own result is returned, and the caller
                // does not receive the sold list.
                var priceSummaryResult = await BookingService.Instance.RetrievePriceSummary();
                if (!priceSummaryResult.DidSucceed)
                {
                    IsRunning = false;
                    return priceSummaryResult;
                }

                IsRunning = false;

                return new Result { DidSucceed = true, ResponseObject = successfullySoldSeats};
            }
            catch (Exception ex)
            {
                IsRunning = false;
                // After an exception the flag is cleared, the error is reported, and control falls
                // through to the plain failure below with no seat list.
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result { DidSucceed = false };
        }

        /// <summary>
        /// Same flow as SellSeats, but with DELETE on the same passenger and unit path. On a
        /// refused delete, the result carries the seats already removed.
        /// </summary>
        public virtual async Task<Result> DeleteSeats(List<GoPassengerSeat> passengerSeats)
        {
            try
            {
                if (IsRunning)
                {
                    return new Result {DidSucceed = true};
                }

                IsRunning = true;

                var successfullyDeletedSeats = new List<GoPassengerSeat>();

                foreach (var unassignedSeat in passengerSeats)
                {
                    var url = $"{Urls.BookingPassengers}{unassignedSeat.PassengerKey}/seats/{unassignedSeat.UnitKey}";

                    var resultObject = await DeleteRequest(url);

                    var result = await ValidateResponse(resultObject);

                    if (result.DidSucceed)
                    {
                        successfullyDeletedSeats.Add(unassignedSeat);
                    }
                    else
                    {
                        result.ResponseObject = successfullyDeletedSeats;
                        IsRunning = false;
                        return result;
                    }
                }

                var priceSummaryResult = await BookingService.Instance.RetrievePriceSummary();
                if (!priceSummaryResult.DidSucceed)
                {
                    IsRunning = false;
                    return priceSummaryResult;
                }

                IsRunning = false;

                return new Result { DidSucceed = true, ResponseObject = successfullyDeletedSeats};
            }
            catch (Exception ex)
            {
                IsRunning = false;
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result { DidSucceed = false };
        }

        /// <summary>
        /// Neither reads nor sets IsRunning, so it can run while a sell or delete is in progress. A
        /// successful query with no journeys yields success with an empty list.
        /// </summary>
        public virtual async Task<Result> GetPurchasedSeat()
        {
            try
            {
                var query = GoUrls.GetPurchasedSeatList;
                var graphQlQuery = new GraphQlQuery()
                {
                    Query = query
                };
                var result = await PostRequest(Urls.GraphQlBaseUrl, true, graphQlQuery);
                var response = await ValidateResponse(result);
                if (response.DidSucceed)
                {
                    // The body is read from the raw response held in result, not from the
                    // validated response.
                    var data = await result.ResponseObject.Content.ReadAsStringAsync();
                    var purchasedSeats = JsonConvert.DeserializeObject<PurchasedSeat>(data);
                    var goPassengerSeats = new List<GoPassengerSeat>();
                    if (purchasedSeats != null && purchasedSeats.Data != null && purchasedSeats.Data.booking?.journeys?.Count > 0)
                    {
                        // journeyIndex and segmentIndex advance for every entry, including null or
                        // empty ones that are skipped, so they record positions in the response.
                        // For example, the second segment of the second journey gets JourneyIndex
                        // 1 and SegmentIndex 1.
                        var journeyIndex = 0;
                        foreach (var journey in purchasedSeats.Data.booking.journeys)
                        {
                            if (journey != null && journey.segments?.Count > 0)
                            {
                                var segmentIndex = 0;
                                foreach (var segment in journey.segments)
                                {
                                    if (segment != null && segment.passengerSegment?.Count > 0)
                                    {
                                        foreach (var passengerSegment in segment?.passengerSegment)
                                        {
                                            if (passengerSegment != null && passengerSegment.value?.seats?.Count > 0)
                                            {
                                                // Only the first seat of each passenger segment is
                                                // kept, and the passenger key comes from that seat
                                                // rather than from the passenger segment entry.
                                                var seat = passengerSegment.value.seats.FirstOrDefault();
                                                var seatItem = new GoPassengerSeat()
                                                {
                                                    JourneyKey = journey.journeyKey,
                                                    JourneyIndex = journeyIndex,
                                                    SegmentIndex = segmentIndex,
                                                    SegmentKey = segment.segmentKey,
                                                    PassengerKey = seat.passengerKey,
                                                    DepartureStation = seat.departureStation,
                                                    ArrivalStation = seat.arrivalStation,
                                                    CompartmentDesignator = seat.compartmentDesignator,
                                                    Penalty = seat.penalty,
                                                    UnitDesignator = seat.unitDesignator,
                                                    UnitKey = seat.unitKey
                                                };
                                                goPassengerSeats.Add(seatItem);
                                            }
                                        }
                                    }
                                    segmentIndex++;
                                }
                            }

                            journeyIndex++;
                        }
                    }
                    var res = new Result()
                    {
                        DidSucceed = true,
                        ResponseObject = goPassengerSeats
                    };
                    return res;
                }
                else
                {
                    // A refused GraphQL call gives a bare failure without a list, the same shape
                    // as the exception path below.
                    return new Result { DidSucceed = false };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false };
        }
    }

    
}
