/*
 * Builds the paid-lounge data for the ancillary flow. For each segment in the SSR availability it
 * creates a journey view model with one entry per checked-in passenger, holding the lounge SSRs
 * that passenger may buy, the lounges chosen earlier and the lounges already paid for.
 * SetUpPaidLounge drives this: it fills PurchasedPaidLoungeSegments once from the booking's
 * check-in journeys, then calls buildPaidLoungeSegments, which merges that list and
 * PreviouslyAddedPaidLoungeSegments into each passenger by segment position and replaces
 * PaidLoungeSegments. Lounge SSRs are picked out by comparing their codes with FetchPaidLoungeCode
 * for the journey's origin and destination. A separate check reports whether any passenger is
 * under the cancel-protect age limit.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Microsoft.Rest;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Newtonsoft.Json;
using Plugin.Vibrate;
using Segment = MelnoRia.Services.DllCode.MobileViewModels.Models.Segment;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;


namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {
        //Return false when no passenger is younger than the cancel protect age limit
        public bool CheckPaxFilterCancelProtect()
        {
            // Any exception in here, including a failed (int) cast of the resource value, is
            // reported and the method falls through to return true.
            try
            {
                // get the CancelProtectAgeLimitMaxYears from the resources
                var FinalDepatureDate = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.LastOrDefault()?.Journey?.DepartureDate ?? default(DateTime);
                var CancelProtectAgeLimitMaxYears = (int)Xamarin.Forms.Application.Current.Resources["InsuranceAgeLimitMaxYears"];
                var maxNoOfCPIAllowedAsPerAge = BookingManager.Instance.PassengersModel?.Passengers?.Count ?? default(int);
                // Counts passengers born strictly before the cutoff (last departure minus the
                // limit in years), that is, those at or past the limit on that departure.
                var CountForPaxCPICounter = BookingManager.Instance.PassengersModel?.Passengers?.Count(p =>
                        p.DateOfBirth < FinalDepatureDate.AddYears(CancelProtectAgeLimitMaxYears * -1)) ??
                    default(int);

                // Example: with 3 passengers, 2 of them born before the cutoff, 3 > 2 gives true.
                // If all 3 are born before it, 3 > 3 gives false. With no passengers, 0 > 0 gives
                // false.
                return maxNoOfCPIAllowedAsPerAge > CountForPaxCPICounter;
            }
            catch (Exception ex)
            {
               GoAppCenter.Instance.SendException(ex);
            }

            return true;
        }
        /// <summary>
        /// Copies the lounges a passenger selected earlier on this segment into the passenger view
        /// model, wrapping each one in a new PaidLoungeSelectionViewModel. The segment is found by
        /// position in PreviouslyAddedPaidLoungeSegments, not by SegmentKey, so that list must keep
        /// the caller's segment order.
        /// </summary>
        private void addPreviouslyAddedPaidLounge(int SegmentIndex, string passengerKey,
            PassengerPaidLoungeViewModel passengerPaidLounge)
        {
            if (PreviouslyAddedPaidLoungeSegments == null ||
                !PreviouslyAddedPaidLoungeSegments.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }

            // An index past the end of the list adds nothing.
            if (PreviouslyAddedPaidLoungeSegments.Count > SegmentIndex)
            {
                var passengerPaidLoungeJourney = PreviouslyAddedPaidLoungeSegments[SegmentIndex];

                if (passengerPaidLoungeJourney != null)
                {
                    // Passenger keys are matched with case-sensitive string Equals, and only the
                    // first matching entry is used.
                    var passengerWisePreviouslyAddedPaidLounge =
                        passengerPaidLoungeJourney.PassengerPaidLounge.FirstOrDefault(pb =>
                            pb.PassengerKey.Equals(passengerKey));

                    if (passengerWisePreviouslyAddedPaidLounge == null)
                        return;

                    foreach (var previousLounge in passengerWisePreviouslyAddedPaidLounge
                        .PreviouslyAddedPaidLounge)
                    {
                        passengerPaidLounge.PreviouslyAddedPaidLounge.Add(
                            new PaidLoungeSelectionViewModel(previousLounge));
                    }
                }
            }
        }
        /// <summary>
        /// This is the same merge as for previously added lounges, but it reads
        /// PurchasedPaidLoungeSegments into PurchasedPaidLounge. GetPurchasedPaidLounge builds that
        /// list in check-in journey and segment order, yet it is looked up here by index.
        /// </summary>
        private void addPurchasedPaidLounge(int SegmentIndex, string passengerKey,
            PassengerPaidLoungeViewModel passengerPaidLounge)
        {
            if (PurchasedPaidLoungeSegments == null ||
                !PurchasedPaidLoungeSegments.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }

            if (PurchasedPaidLoungeSegments.Count > SegmentIndex)
            {
                var passengerPaidLoungeJourney = PurchasedPaidLoungeSegments[SegmentIndex];

                if (passengerPaidLoungeJourney != null)
                {
                    var passengerWisePurchasedPaidLounge =
                        passengerPaidLoungeJourney.PassengerPaidLounge?.FirstOrDefault(pb =>
                            pb.PassengerKey.Equals(passengerKey));
                    if (passengerWisePurchasedPaidLounge == null)
                        return;

                    foreach (var previousLounge in passengerWisePurchasedPaidLounge.PurchasedPaidLounge)
                    {
                        passengerPaidLounge.PurchasedPaidLounge.Add(
                            new PaidLoungeSelectionViewModel(previousLounge));
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds PaidLoungeSegments from the current SSR availability, so
        /// PurchasedPaidLoungeSegments should already be set. Passengers who are not checked in get
        /// no entry, so a segment can end up with an empty passenger collection.
        /// </summary>
        private void buildPaidLoungeSegments()
        {
            var ssrAvailability = AncillaryManager.Instance.SsrAvailability;
            var pnrPassengers = BookingManager.Instance.PassengersModel;
            var passengerPaidLoungeJourneys = new System.Collections.Generic.List<PassengerPaidLoungeJourneyViewModel>();
            
            foreach (var segmentData in ssrAvailability.SegmentSsrs)
            {
                // IndexOf returns the first equal element, so this is the position in SegmentSsrs
                // that both merge helpers use as their segment index.
                var segmentDataIndex = ssrAvailability.SegmentSsrs.IndexOf(segmentData);

                var passengerPaidLoungeSegment = new PassengerPaidLoungeJourneyViewModel
                {
                    ArrivalStation = segmentData.SegmentDetails?.Destination,
                    DepartureStation = segmentData.SegmentDetails?.Origin,
                    SegmentKey = segmentData.SegmentKey,
                    AvailablePaidLounge = DeterminePaidLoungeAvailability(segmentData.SegmentKey)
                };

                var paxPaidLoungeSegments = new ObservableCollection<PassengerPaidLoungeViewModel>();

                var packageSegmentData = FetchJourenyFromSegmentKey(segmentData.SegmentKey);

                foreach (var pax in pnrPassengers.Passengers)
                {
                    if(CheckInManager.Instance.IsPassengerCheckedIn(pax.PassengerKey))
                    {
                        var passengerPaidLounge =
                            new PassengerPaidLoungeViewModel(passengerPaidLoungeSegment, pax, true)
                            {
                                SubHeaderLabelText = _goResources.GetString("SelectPaidLoungeText")
                            };

                        var availablePaxPaidLounge = new System.Collections.Generic.List<PaidLoungeSelectionViewModel>();

                        // Keeps the SSRs whose code equals the lounge code for the journey found
                        // from this segment key. When no journey is found, an empty origin and
                        // destination are passed.
                        var applicableGoLoungeSsrs = segmentData.Ssrs.Where(s =>
                            s.SsrCode == FetchPaidLoungeCode(packageSegmentData?.Origin ?? string.Empty,
                                packageSegmentData?.Destination ?? string.Empty));

                        foreach (var goLounge in applicableGoLoungeSsrs)
                        {
                            //Check first if applicable by checking whether it is in the passenger set or not
                            if (goLounge.PassengersAvailability.ContainsKey(passengerPaidLounge.PassengerKey))
                            {
                                var passengerLoungeAvailability =
                                    goLounge.PassengersAvailability[passengerPaidLounge.PassengerKey];

                                var selection =
                                    PaxSsrAvailabilityToPaidLoungeSelection(passengerLoungeAvailability);
                                // A limit of 2 gives a MaximumCount of 2, while a limit of 0
                                // becomes int.MaxValue.
                                selection.MaximumCount = goLounge.LimitPerPassenger == 0? 
                                    int.MaxValue : goLounge.LimitPerPassenger; //zero means infinity
                                availablePaxPaidLounge.Add(selection);
                            }
                        }

                        passengerPaidLounge.AvailablePaidLounge = availablePaxPaidLounge;

                        // Both merges run after AvailablePaidLounge is set and use the same
                        // segment index, so all three lists on the passenger describe one segment.
                        addPreviouslyAddedPaidLounge(segmentDataIndex, pax.PassengerKey, passengerPaidLounge);
                        addPurchasedPaidLounge(segmentDataIndex, pax.PassengerKey, passengerPaidLounge);


                        paxPaidLoungeSegments.Add(passengerPaidLounge);
                    }
                }

                passengerPaidLoungeSegment.PassengerPaidLounge = paxPaidLoungeSegments;

                passengerPaidLoungeJourneys.Add(passengerPaidLoungeSegment);
            }

            // Replaces the whole collection, and earlier view models are not reused.
            PaidLoungeSegments = passengerPaidLoungeJourneys;
            
        }
        /// <summary>
        /// Returns 999 when the setting check passes for the segment's origin stations and the
        /// segment carries the lounge SSR for its journey. Otherwise it returns 0, including after
        /// a reported exception.
        /// </summary>
        public int DeterminePaidLoungeAvailability(string SegmentKey)
        {
            try
            {
                // Takes the origins of every SegmentSsrs entry with this key. This is null if the
                // availability or its list is missing, and it is passed to the setting check as it
                // is.
                var AvailableStations =
                    AncillaryManager.Instance.SsrAvailability?.SegmentSsrs?.Where(x => x.SegmentKey == SegmentKey)
                        ?.Select(x => x.SegmentDetails?.Origin)?.ToList();

                if (CheckLoungeAvailableSettingJourneyCode(AvailableStations))
                {
                    var globalSsrs = AncillaryManager.Instance.SsrAvailability;
                    var journey = FetchJourenyFromSegmentKey(SegmentKey);
                    var segment = globalSsrs.SegmentSsrs.FirstOrDefault(w => w.SegmentKey == SegmentKey);

                    // A missing segment or no matching SSR leaves null on the left of the
                    // comparison.
                    if (segment?.Ssrs?.FirstOrDefault(o =>
                            o.SsrCode == FetchPaidLoungeCode(journey?.Origin ?? string.Empty,
                                journey?.Destination ?? string.Empty))?.SsrCode ==
                        FetchPaidLoungeCode(journey?.Origin ?? string.Empty, journey?.Destination ?? string.Empty))
                    {
                        return 999;
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return 0;
        }
        /// <summary>
        /// Collects the lounge SSRs already on the booking, per check-in journey segment and
        /// passenger, into PurchasedPaidLoungeSegments. Every segment gets a journey view model
        /// even if no passenger bought a lounge, while passengers without one are left out. There
        /// is no catch, so a null booking detail, journey or segment list throws to the caller.
        /// </summary>
        public void GetPurchasedPaidLounge()
        {
            var purchasedPaidLoungeSegments = new System.Collections.Generic.List<PassengerPaidLoungeJourneyViewModel>();

            foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys ??
                                           Enumerable.Empty<CheckInJourney>())
            {
                foreach (var journeySegment in checkInJourney.Journey.Segments.Items)
                {
                    var passengerPaidLoungeSegment = new PassengerPaidLoungeJourneyViewModel
                    {
                        ArrivalStation = journeySegment.ArrivalStation,
                        DepartureStation = journeySegment.DepartureStation,
                        SegmentKey = journeySegment.SellKey,
                        AvailablePaidLounge = DeterminePaidLoungeAvailability(journeySegment.SellKey)
                    };

                    foreach (var passenger in journeySegment.PassengerSegments)
                    {
                        // The code is derived from the whole journey's origin and destination, so
                        // every segment of a journey is filtered with the same lounge code.
                        var passengerSsr = passenger.Ssrs.Where(x => x.SsrCode == FetchPaidLoungeCode(((Journey)checkInJourney)?.Origin ?? string.Empty,
                            ((Journey)checkInJourney)?.Destination ?? string.Empty)).ToList();

                        if (passengerSsr.Any())
                        {
                            var passengerPaidLounge =
                                new PassengerPaidLoungeViewModel(true) { PassengerKey = passenger.PassengerKey };

                            foreach (var lounge in passengerSsr)
                            {
                                if (passenger.Ssrs.Where(x => x.SsrCode == FetchPaidLoungeCode(((Journey)checkInJourney)?.Origin ?? string.Empty,
                                    ((Journey)checkInJourney)?.Destination ?? string.Empty)).ToList().Any())
                                {
                                    // Purchased lounges cannot be removed. PurchasedCount comes
                                    // from the SSR's Count, Cost is looked up by segment key, and
                                    // the currency comes from the booking price summary.
                                    passengerPaidLounge.PurchasedPaidLounge.Add(
                                        new PaidLoungeSelectionViewModel
                                        {
                                            CanBeRemoved = false,
                                            Cost = getPaidLoungeSsrPrice(passengerPaidLoungeSegment.SegmentKey),
                                            PurchasedCount = lounge.Count,
                                            SsrCode = lounge.SsrCode,
                                            SsrKey = lounge.SsrKey,
                                            DisplayName = FetchLoungeName(),
                                            CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                            SegmentKey = journeySegment.SellKey
                                        });
                                }
                            }

                            // Relies on PassengerPaidLounge being non-null on a freshly created
                            // journey view model.
                            passengerPaidLoungeSegment.PassengerPaidLounge.Add(passengerPaidLounge);
                        }
                    }

                    purchasedPaidLoungeSegments.Add(passengerPaidLoungeSegment);
                }
            }

            // Replaces the list that addPurchasedPaidLounge reads by index.
            PurchasedPaidLoungeSegments = purchasedPaidLoungeSegments;
        }
        /// <summary>
        /// Purchased lounges are loaded from the booking only on the first call with
        /// includePurchasedPaidLounge set to true. The flag is not reset here, so later calls reuse
        /// that list even if the booking has changed. Passing false skips the load, and if the list
        /// was never filled, addPurchasedPaidLounge adds nothing.
        /// </summary>
        public void SetUpPaidLounge(bool includePurchasedPaidLounge = true)
        {
            if (includePurchasedPaidLounge && !_isPurchasedPaidLoungeInitialized)
            {
                GetPurchasedPaidLounge();

                _isPurchasedPaidLoungeInitialized = true;
            }

            // Building must come after the purchased load, because it merges
            // PurchasedPaidLoungeSegments into each passenger.
            buildPaidLoungeSegments();
        }


    }
}
