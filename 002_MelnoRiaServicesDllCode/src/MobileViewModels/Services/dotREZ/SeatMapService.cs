/*
 * Talks to the booking API about seats. It fetches seat maps segment by segment, sells and deletes
 * passenger seat assignments, reads one passenger's current seats, and auto-assigns seats, either
 * through REST or through one batched GraphQL document. All public operations share the inherited
 * IsRunning flag as a reentrancy guard: a call made while it is set returns success without doing
 * anything, and each return path clears it again. Selling and deleting walk seat lists held by
 * AncillaryManager one request at a time and stop at the first failure. After each request loop
 * they keep AncillaryManager's lists in step with what the server accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using GraphQlQuery = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.GraphQlQuery;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class SeatMapService : NetworkService, ISeatMapService
    {
        /// <summary>
        /// Cached implementation, filled on first read of Instance.
        /// </summary>
        private static ISeatMapService _instance;

        /// <summary>
        /// Resolved through DependencyService, so the object returned is whatever is registered for
        /// ISeatMapService, then reused on every later access.
        /// </summary>
        public static ISeatMapService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = DependencyService.Get<ISeatMapService>();
                }
                return _instance;
            }
        }

        public virtual async Task<Result> FetchSeatMaps(int journeyIndex)
        {
            // The index picks a sell key from BookingManager's JourneySellKeys; the fetch itself
            // works from that key, not the index.
            return await PerformSeatMapFetch(BookingManager.Instance.JourneySellKeys[journeyIndex]);
        }

        public virtual async Task<Result> SellSeats(IEnumerable<PassengerSeat> passengerSeats = null)
        {
            // A call that arrives while another operation holds IsRunning reports success, so
            // callers cannot tell a skipped call from a completed one.
            if (IsRunning)
            {
                return new Result
                {
                    DidSucceed = true
                };
            }

            IsRunning = true;

            var successfullySoldSeats = new List<PassengerSeat>();

            // With no argument, the seats currently selected in AncillaryManager are sold.
            var unassignedSeats = passengerSeats ?? AncillaryManager.Instance.SelectedSeats;
            foreach (var paxSeat in unassignedSeats)
            {
                // The URL is BookingPassengers + passenger key + "/seats/" + unit key, and the
                // POST carries no body.
                var assignSeatUrl = Urls.BookingPassengers + paxSeat.PassengerKey + "/seats" + "/" + paxSeat.UnitKey;
                var assignSeatResponse = await PostRequest(assignSeatUrl, true);
                var assignSeatResult = await ValidateResponse(assignSeatResponse);

                if (assignSeatResult.DidSucceed)
                {
                    //need temp var because we are in a foreach
                    successfullySoldSeats.Add(paxSeat);
                }
                else
                {
                    // Seats sold before the failure are pruned from SelectedSeats and recorded as
                    // previously assigned, so a retry resends only the failed seat and those after
                    // it. The pruning targets SelectedSeats even when a custom list was passed in.
                    removeSeatsFromManager(successfullySoldSeats, AncillaryManager.Instance.SelectedSeats);
                    AncillaryManager.Instance.AddToPreviouslyAssignedSeats(successfullySoldSeats);

                    IsRunning = false;
                    return assignSeatResult;
                }
            }

            // Runs only after every seat sold, so the price summary reflects all new assignments.
            var retrievePriceSummaryResult = await BookingService.Instance.RetrievePriceSummary();

            if (!retrievePriceSummaryResult.DidSucceed)
            {
                IsRunning = false;
                // Returning here skips the final pruning, so the sold seats remain in
                // SelectedSeats.
                return retrievePriceSummaryResult;
            }

            IsRunning = false;
            // On full success the sold seats leave SelectedSeats, but unlike the failure branch
            // they are not added to the previously assigned list.
            removeSeatsFromManager(successfullySoldSeats, AncillaryManager.Instance.SelectedSeats);
            return new Result
            {
                DidSucceed = true
            };
        }

        public virtual async Task<Result> DeleteSeats()
        {
            if (IsRunning)
            {
                return new Result
                {
                    DidSucceed = true
                };
            }

            IsRunning = true;

            var successfullyDeletedSeats = new List<PassengerSeat>();

            // Each entry in UnassignedSeats is a seat to release; the DELETE uses the same URL
            // shape as selling.
            foreach (var unassignedSeat in AncillaryManager.Instance.UnassignedSeats)
            {
                var url = Urls.BookingPassengers + unassignedSeat.PassengerKey + "/seats" + "/" + unassignedSeat.UnitKey;
                var response = await DeleteRequest(url, true);
                var validateResult = await ValidateResponse(response);

                if (validateResult.DidSucceed)
                {
                    successfullyDeletedSeats.Add(unassignedSeat);
                }
                else
                {
                    // Deleted seats are dropped from both UnassignedSeats and
                    // PreviouslyAssignedSeats, so neither list still shows a seat the server no
                    // longer holds.
                    removeSeatsFromManager(successfullyDeletedSeats, AncillaryManager.Instance.UnassignedSeats);
                    removeSeatsFromManager(successfullyDeletedSeats, AncillaryManager.Instance.PreviouslyAssignedSeats);

                    IsRunning = false;
                    // Unlike SellSeats, the error returned is built from the raw HTTP response by
                    // GetFirstError rather than the validation result.
                    return await GetFirstError(response.ResponseObject);
                }
            }

            var retrievePriceSummaryResult = await BookingService.Instance.RetrievePriceSummary();

            if (!retrievePriceSummaryResult.DidSucceed)
            {
                IsRunning = false;
                return retrievePriceSummaryResult;
            }

            IsRunning = false;
            removeSeatsFromManager(successfullyDeletedSeats, AncillaryManager.Instance.UnassignedSeats);
            removeSeatsFromManager(successfullyDeletedSeats, AncillaryManager.Instance.PreviouslyAssignedSeats);
            return new Result
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// On success the parsed seats are returned in Result.ResponseObject. A 404 is also read
        /// and parsed, so a passenger with no seats goes through the helper instead of the error
        /// path.
        /// </summary>
        public virtual async Task<Result> RetrieveAndUseInStatePassengerSeat(string passengerKey)
        {
            if (!IsRunning)
            {
                IsRunning = true;
                var url = Urls.BookingPassengers + passengerKey + "/seats";
                var response = await GetRequest(url, true);

                if (response.IsNetworkProblem)
                {
                    IsRunning = false;
                    return response.ToResult();
                }

                // A null ResponseObject falls through to GetFirstError with null.
                if (response.ResponseObject != null)
                {
                    if (response.ResponseObject.IsSuccessStatusCode || response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                    {

                        try
                        {
                            var responseContent = await response.ResponseObject.Content.ReadAsStringAsync();
                            var helper = new SeatMapServiceHelper();
                            var paxSeats = helper.ParseAndLoadPaxSeats(JObject.Parse(responseContent));

                            IsRunning = false;
                            return new Result { DidSucceed = true, ResponseObject = paxSeats };
                        }
                        catch (Exception ex)
                        {
                            // Parsing failures are reported to GoAppCenter before being turned
                            // into an error result.
                            GoAppCenter.Instance.SendException(ex);

                            IsRunning = false;
                            return await GetFirstError(response.ResponseObject);
                        }
                    }
                }

                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }

            // The busy-guard result has no ResponseObject, so a caller expecting seats gets null
            // here.
            return new Result
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// Looks up the check-in journey with the matching sell key, then fetches every segment's
        /// map in order, stopping at the first failed segment. An unknown key yields a failure with
        /// no further detail.
        /// </summary>
        private async Task<Result> PerformSeatMapFetch(string journeySellKey)
        {
            if (!IsRunning)
            {
                IsRunning = true;
                var journey = BookingManager.Instance.BookingDetail.CheckInJourneys.Find(j => j.Journey.SellKey == journeySellKey);
                if (journey == null)
                {
                    IsRunning = false;
                    return new Result { DidSucceed = false };
                }

                foreach (var segment in journey.Journey.Segments.Items)
                {
                    var fetchResult = await performSeatMapFetchPerSegment(segment.SellKey, journeySellKey);

                    if (!fetchResult.DidSucceed)
                    {
                        IsRunning = false;
                        return fetchResult;
                    }
                }

                IsRunning = false;
                return new Result { DidSucceed = true };
            }
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Each request asks for the property lookup via the IncludePropertyLookup query flag. The
        /// parsed JSON goes to SeatMapServiceHelper.ParseAndLoad together with both the segment and
        /// journey sell keys.
        /// </summary>
        private async Task<Result> performSeatMapFetchPerSegment(string segmentSellKey, string journeySellKey)
        {
            var queryCollection = new UriQueryCollection();
            queryCollection.Add(Constants.IncludePropertyLookup, true);
            var url = Urls.SeatMapFetch + segmentSellKey;
            var response = await GetRequest(url, true, queryCollection);

            if (response.IsNetworkProblem)
            {
                IsRunning = false;
                return response.ToResult();
            }

            if (response != null && response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
            {
                try
                {
                    var responseContent = await response.ResponseObject.Content.ReadAsStringAsync();
                    var helper = new SeatMapServiceHelper();

                    helper.ParseAndLoad(JObject.Parse(responseContent), segmentSellKey, journeySellKey);

                    IsRunning = false;
                    return new Result { DidSucceed = true };
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);

                    IsRunning = false;
                    return await GetFirstError(response.ResponseObject);
                }
            }
            IsRunning = false;
            return await GetFirstError(response.ResponseObject);
        }

        /// <summary>
        /// A seat is matched on unit designator, unit key and both stations; the passenger key is
        /// not compared. Only the first match per processed seat is removed. When nothing matches,
        /// Find returns null and Remove(null) leaves the list unchanged.
        /// </summary>
        private void removeSeatsFromManager(List<PassengerSeat> successfullyProcessed, List<PassengerSeat> managerSeats)
        {
            foreach (var removedSeat in successfullyProcessed)
            {
                var matchSeat = managerSeats.Find(s => removedSeat.UnitDesignator == s.UnitDesignator && removedSeat.UnitKey == s.UnitKey
                                                      && s.ArrivalStation == removedSeat.ArrivalStation && s.DepartureStation == removedSeat.DepartureStation);
                managerSeats.Remove(matchSeat);
            }
        }
        /// <summary>
        /// Auto-assigns seats for the first passenger in PassengersModel through one POST to
        /// SeatMapAutoSale plus that passenger's key.
        /// </summary>
        public virtual async Task<Result> AutoAssignSeats()
        {
            if (!IsRunning)
            {
                IsRunning = true;

                // Holds the first passenger object itself; its PassengerKey is read when building
                // the URL.
                var passengerKey = BookingManager.Instance.PassengersModel?.Passengers?.FirstOrDefault();
                // The count is never negative, so this holds whenever the list exists. A null list
                // makes the lifted comparison false, which skips the request and still returns
                // success.
                if (AncillaryManager.Instance.PreviouslyAssignedSeats?.Count >= 0)
                {
                    var assignSeatUrl = Urls.SeatMapAutoSale + passengerKey.PassengerKey;
                    var assignSeatResponse = await PostRequest(assignSeatUrl, true);
                    var assignSeatResult = await ValidateResponse(assignSeatResponse);

                    if (!assignSeatResult.DidSucceed)
                    {
                        IsRunning = false;
                        return assignSeatResult;
                    }
                }
                
                IsRunning = false;
                return new Result
                {
                    DidSucceed = true
                }; 
            }
            else
            {
                return new Result
                {
                    DidSucceed = true
                };
            }
            
        }

        /// <summary>
        /// Sends one GraphQL request containing a mutation for every segment key, with waiveFee
        /// passed into each one.
        /// </summary>
        public virtual async Task<Result> AutoAssignSeatsBySegments(List<string> segmentKeys, string primaryPassengerKey, bool waiveFee = false)
        {
            if (IsRunning)
            {
                return new Result
                {
                    DidSucceed = true
                };
            }

            IsRunning = true;

            var autoAssignSeatsQuery = constructAutoAssignSeatsBySegmentQuery(segmentKeys, primaryPassengerKey, waiveFee);
            var response = await PostRequest(Urls.GraphQlBaseUrl, true, autoAssignSeatsQuery);
            var validateResult = await ValidateResponse(response);

            if (!validateResult.DidSucceed)
            {
                IsRunning = false;
                return validateResult;
            }

            IsRunning = false;
            return new Result
            {
                DidSucceed = true
            };
        }

        private GraphQlQuery constructAutoAssignSeatsBySegmentQuery(List<string> segmentKeys, string primaryPassengerKey, bool waiveFee = false)
        {
            var queryBuilder = new StringBuilder();

            // The running index gives each mutation a distinct operation name, since GraphQL
            // rejects two operations with the same name in one document.
            var index = 0;
            foreach (var key in segmentKeys)
            {
                var singlePaxAutoAssignNameQuery = string.Format("autoAssignBySegment{0}", index);
                // Doubled braces are literal braces for string.Format. ToLower turns "False" into
                // the GraphQL boolean false. Keys are inserted between quotes as given.
                var mutationQuery = string.Format("seatAutoAssignSegment(segmentKey: \"{0}\", primaryPassengerKey: \"{1}\", request: {{ waiveFee: {2} }} )", key, primaryPassengerKey, waiveFee.ToString().ToLower());
                // For keys ["A","B"], passenger "P" and no waiver, this yields `mutation
                // autoAssignBySegment0 { seatAutoAssignSegment(segmentKey: "A",
                // primaryPassengerKey: "P", request: { waiveFee: false } ) }` followed by the same
                // line with index 1 for "B".
                var batchedQuery = string.Format("mutation {0} {{ {1} }}", singlePaxAutoAssignNameQuery, mutationQuery);

                queryBuilder.Append(batchedQuery + "\n");
                index++;
            }

            // An empty key list produces an empty query string.
            var query = new GraphQlQuery()
            {
                Query = queryBuilder.ToString()
            };

            return query;
        }
    }
}
