/*
 * Builds the paid-lounge state for check-in. For each segment of the booking's check-in journeys,
 * it collects the lounge SSRs of each checked-in passenger that purchases do not cover. It then
 * flattens those and the purchased lounge items into one PassengerSsrAvailability list per
 * segment. Helpers get the lounge SSR code (international or domestic) and display name from
 * resource settings, read the lounge price from the ancillary SSR availability, and decide whether
 * lounges are offered for the booking's origins. A second part builds the PB journeys from
 * journey-level SSR availability and merges in previously added and purchased PB items by journey
 * position. PurchasedPaidLoungeSegments must already be filled, or UpdateAddedPaidLounge returns
 * without assigning anything.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using System;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {

        /// <summary>
        /// Rebuilds PreviouslyAddedPaidLoungeSegments and PurchasedPaidLounge from the booking's
        /// check-in journeys, matching each segment against PurchasedPaidLoungeSegments. The source
        /// only decides whether the added items can be removed.
        /// </summary>
        public void UpdateAddedPaidLounge(SsrBoughtFrom source = SsrBoughtFrom.NewBooking)
        {
            // Filled in a local list and assigned only at the end, so an early return keeps the
            // earlier PreviouslyAddedPaidLoungeSegments unchanged.
            List<PassengerPaidLoungeJourneyViewModel> _PreviouslyAddedPaidLoungeSegments = new List<PassengerPaidLoungeJourneyViewModel>();
            foreach (CheckInJourney checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
            {
                foreach (Segment segment in checkInJourney.Journey.Segments.Items)
                {
                    PassengerPaidLoungeJourneyViewModel PaidLoungeSegment = new PassengerPaidLoungeJourneyViewModel
                    {
                        ArrivalStation = segment.ArrivalStation,
                        DepartureStation = segment.DepartureStation,
                        SegmentKey = segment.SellKey,
                        AvailablePaidLounge = DeterminePaidLoungeAvailability(segment.SellKey),
                    };
                    // A purchased entry matches only when arrival station, departure station and
                    // sell key are all equal to the segment being built.
                    var paidLoungeSegment = PurchasedPaidLoungeSegments?.FirstOrDefault(bg => bg.ArrivalStation == PaidLoungeSegment.ArrivalStation && bg.DepartureStation == PaidLoungeSegment.DepartureStation && PaidLoungeSegment.SegmentKey == bg.SegmentKey);
                    // Also covers a null PurchasedPaidLoungeSegments. Any segment without a match
                    // stops the whole rebuild, including for segments handled earlier in the loop.
                    if (paidLoungeSegment?.PassengerPaidLounge == null)
                    {//error in API
                        return;
                    }
                    foreach (global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSegment passengerSegment in segment.PassengerSegments)//passengers who are participating in this segment
                    {
                        // A passenger is handled only when checked in and holding at least one SSR
                        // with the lounge code. That code comes from the check-in journey's own
                        // Origin and Destination.
                        if (passengerSegment.Ssrs.Any(x => x.SsrCode == FetchPaidLoungeCode(checkInJourney?.Origin ?? string.Empty, checkInJourney?.Destination ?? string.Empty))
                            && global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.CheckInManager.Instance.IsPassengerCheckedIn(passengerSegment.PassengerKey)
                            )
                        {
                            #region For Journeys that are checked in
                            // The purchased lounge items of this passenger on this segment, taken
                            // from the matched purchased segment. They are compared with the SSRs
                            // per code below.
                            var parentPPBPurchasedPBs = paidLoungeSegment.PassengerPaidLounge.SelectMany(ppc => ppc.PurchasedPaidLounge.Where(pc => ppc.PassengerKey == passengerSegment.PassengerKey && pc.SegmentKey == segment.SellKey)).ToList(); //purchased PBs of parent journey coresponding to the passenger segments of the checkin journey that you are iterating
                            // The passenger view model is built without passenger details. Only
                            // its key is set.
                            PassengerPaidLoungeViewModel passengerPBViewModel = new PassengerPaidLoungeViewModel(PaidLoungeSegment, null, false) //Passenger details not needed
                            {
                                PassengerKey = passengerSegment.PassengerKey,
                            };

                            // Here the lounge code comes from the Journey's Origin and
                            // Destination, not from the check-in journey's own fields used in the
                            // filter above.
                            foreach (var ssr in passengerSegment.Ssrs.Where(s => s.SsrCode == FetchPaidLoungeCode(checkInJourney?.Journey?.Origin ?? string.Empty, checkInJourney?.Journey?.Destination ?? string.Empty)))
                            {
                                var purchasedPBInThisJourney = parentPPBPurchasedPBs.Where(ps => ps.SsrCode == ssr.SsrCode).ToList();
                                // An SSR is added as previously added when none of its code is
                                // purchased, or while added plus purchased items are fewer than
                                // the SSRs of that code. For example, with two SSRs of one code
                                // and one purchased: at the first SSR, 0 + 1 ≠ 2, so it is added;
                                // at the second, 1 + 1 = 2, so it is skipped.
                                if (!purchasedPBInThisJourney.Any()//passenger doesn't have datatype of selected ssr, either it is a no ssr, or the ssr was purchased in old booking
                                    || passengerPBViewModel.PreviouslyAddedPaidLounge.Count(pab => pab.SegmentKey == segment.SellKey && pab.SsrCode == ssr.SsrCode) + purchasedPBInThisJourney.Count() != passengerSegment.Ssrs.Count(segmentSsr => segmentSsr.SsrCode == ssr.SsrCode)) //Checking Is all PBd are not purchased
                                {
                                    // The cost is read per segment from the ancillary availability
                                    // and is 0 when it cannot be found. CanBeRemoved is true only
                                    // when the source is NewBooking.
                                    passengerPBViewModel.PreviouslyAddedPaidLounge.Add(new PaidLoungeSelectionViewModel()
                                    {
                                        Cost = getPaidLoungeSsrPrice(PaidLoungeSegment.SegmentKey),
                                        PreviouslyAddedCount = ssr.Count,
                                        SsrCode = ssr.SsrCode,
                                        SsrKey = ssr.SsrKey,
                                        DisplayName = FetchLoungeName(),
                                        CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                        SegmentKey = segment.SellKey,
                                        CanBeRemoved = source == SsrBoughtFrom.NewBooking
                                    });
                                }
                            }
                            PaidLoungeSegment.PassengerPaidLounge.Add(passengerPBViewModel);
                            #endregion
                        }
                    }
                    // Every segment is added, even one with no checked-in lounge passengers, so
                    // the list follows the segment order of the check-in journeys.
                    _PreviouslyAddedPaidLoungeSegments.Add(PaidLoungeSegment);
                }
            }
            PreviouslyAddedPaidLoungeSegments = _PreviouslyAddedPaidLoungeSegments;
            // Built from the freshly assigned list and the purchased segments, so this must run
            // after the assignment above.
            PurchasedPaidLounge = convertPaidLoungeToPassengerSsrAvailability(PreviouslyAddedPaidLoungeSegments, PurchasedPaidLoungeSegments);
        }


        /// <summary>
        /// Maps one passenger's SSR availability to a selectable lounge item in the booking
        /// currency. A null input gives null.
        /// </summary>
        private PaidLoungeSelectionViewModel PaxSsrAvailabilityToPaidLoungeSelection(PassengerSsrAvailability ssr)
        {
            if (ssr == null)
                return null;

            return new PaidLoungeSelectionViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                Cost = ssr.Price,
                DisplayName = FetchLoungeName(),
                SsrCode = ssr.SsrCode,
                SsrKey = ssr.SsrKey
            };
        }
        /// <summary>
        /// Looks up the lounge SSR among the segment's SSRs in the ancillary availability and uses
        /// the price of its first passenger availability. The price is also stored in
        /// _PaidLoungeSsrPrice. If the SSR is not found or any step throws, the exception is
        /// reported and 0 is returned.
        /// </summary>
        private decimal getPaidLoungeSsrPrice(string SegmentKey)
        {
            try
            {
                SsrAvailability ssra = AncillaryManager.Instance.SsrAvailability;
                // The journey that owns the segment supplies the origin and destination that pick
                // the international or domestic lounge code.
                Journey JourneyDetails = FetchJourenyFromSegmentKey(SegmentKey);
                List<SsrDetail> ListSsrDetail = ssra.SegmentSsrs.Where(x => x.SegmentKey == SegmentKey).SelectMany(o => o.Ssrs).ToList();
                if (ListSsrDetail != null)
                {
                    var Result = ListSsrDetail.FirstOrDefault(o => o.SsrCode == FetchPaidLoungeCode(JourneyDetails?.Origin ?? string.Empty, JourneyDetails?.Destination ?? string.Empty));
                    if (Result != null)
                    {
                        _PaidLoungeSsrPrice = Result.PassengersAvailability.FirstOrDefault().Value.Price;
                        return _PaidLoungeSsrPrice;
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return decimal.Zero;
        }
        /// <summary>
        /// Builds one list per segment that has both added and purchased lounge data. Segments
        /// without a purchased match by SegmentKey are skipped, so the index of an outer list need
        /// not match the index in previousList. Either input being null gives an empty list.
        /// </summary>
        private List<List<PassengerSsrAvailability>> convertPaidLoungeToPassengerSsrAvailability(List<PassengerPaidLoungeJourneyViewModel> previousList, List<PassengerPaidLoungeJourneyViewModel> purchasedList)
        {
            List<List<PassengerSsrAvailability>> pbBookedSsrs = new List<List<PassengerSsrAvailability>>();
            if (purchasedList == null || previousList == null)
                return pbBookedSsrs;

            foreach (var PaidLoungeSegment in previousList)
            {
                var purchasedPBSegment = purchasedList.FirstOrDefault(pItem => pItem.SegmentKey == PaidLoungeSegment.SegmentKey);

                var paxSsrAvailability = new List<PassengerSsrAvailability>();

                if (PaidLoungeSegment?.PassengerPaidLounge != null)
                {
                    if (purchasedPBSegment?.PassengerPaidLounge != null)
                    {
                        //Adding Previously Added PB
                        foreach (var item in PaidLoungeSegment.PassengerPaidLounge)
                        {
                            if (item?.PreviouslyAddedPaidLounge != null)
                            {
                                foreach (var SSR in item.PreviouslyAddedPaidLounge)
                                {
                                    paxSsrAvailability.Add(new PassengerSsrAvailability
                                    {
                                        SsrCode = SSR.SsrCode,
                                        PassengerKey = item.PassengerKey,
                                        Price = SSR.Cost,
                                        SsrKey = SSR.SsrKey,
                                        DisplayName = FetchLoungeName()
                                    });
                                }
                            }

                        }
                        //Sending Purchased Journeys
                        foreach (var item in purchasedPBSegment.PassengerPaidLounge)
                        {
                            // Purchased items are included only for passengers who are checked in.
                            if (global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.CheckInManager.Instance.IsPassengerCheckedIn(item.PassengerKey))
                            {
                                if (item?.PurchasedPaidLounge != null)
                                {
                                    foreach (var SSR in item.PurchasedPaidLounge)
                                    {
                                        paxSsrAvailability.Add(new PassengerSsrAvailability
                                        {
                                            SsrCode = SSR.SsrCode,
                                            PassengerKey = item.PassengerKey,
                                            Price = SSR.Cost,
                                            SsrKey = SSR.SsrKey,
                                            DisplayName = FetchLoungeName()
                                        });
                                    }
                                }
                            }
                        }

                        // Added only inside the purchased check, so a segment with no purchased
                        // lounge data gives no list at all.
                        pbBookedSsrs.Add(paxSsrAvailability);
                    }
                }
            }

            return pbBookedSsrs;

        }
        /// <summary>
        /// Uses the configured lounge name. It falls back to "Lounge" when the settings or the name
        /// are missing, or when reading them throws.
        /// </summary>
        public string FetchLoungeName()
        {
            try
            {
                return GoResourceManager.GoInstance?.PaidLoungeSettings?.Name ?? "Lounge";
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return "Lounge";
        }
        /// <summary>
        /// The route decides between the international and domestic codes. A configured code is
        /// upper-cased; otherwise the fixed default is used. An exception gives an empty string,
        /// which matches no SSR code in the callers' comparisons.
        /// </summary>
        public string FetchPaidLoungeCode(string Origin, string Destination)
        {
            try
            {
                if (GoHelper.CheckIsInternational(Origin, Destination))
                {
                    return GoResourceManager.GoInstance?.PaidLoungeSettings?.InternationalSsrCode?.ToUpper() ?? "ILNG";
                }
                else
                {
                    return GoResourceManager.GoInstance?.PaidLoungeSettings?.DomesticSsrCode?.ToUpper() ?? "DLNG";
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return string.Empty;
        }


        /// <summary>
        /// Collects the upper-cased origin of every segment in the ancillary SSR availability. It
        /// is false when there is no availability or no segments.
        /// </summary>
        public bool CheckLoungeAvailableSettingBooking()
        {
            try
            {
                List<string> Origins = AncillaryManager.Instance?.SsrAvailability?.SegmentSsrs?.Select(x => x.SegmentDetails.Origin?.ToUpper())?.ToList();
                if (Origins != null && Origins.Any())
                {
                    return CheckLoungeAvailableSettingJourneyCode(Origins);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return false;
        }
        /// <summary>
        /// True only when paid lounges are enabled and at least one configured sector code,
        /// upper-cased, is among the given origins. The origins are compared exactly, so callers
        /// must pass them upper-cased. A missing sector code list throws and gives false.
        /// </summary>
        public bool CheckLoungeAvailableSettingJourneyCode(List<string> Origins)
        {
            try
            {
                if (GoResourceManager.GoInstance?.PaidLoungeSettings?.Enabled == true)
                {
                    return GoResourceManager.GoInstance.PaidLoungeSettings.SourceSectorCodes.Any(x => Origins.Contains(x?.ToUpper() ?? string.Empty));
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return false;
        }
        /// <summary>
        /// Returns the journey of the check-in journey whose segments contain this sell key. A null or empty key
        /// gives null.
        /// </summary>
        public Journey FetchJourenyFromSegmentKey(string SegmentKey)
        {
            try
            {
                // A missing booking detail throws here. The exception is reported and null is
                // returned.
                if (!string.IsNullOrEmpty(SegmentKey))
                    return BookingManager.Instance.BookingDetail.CheckInJourneys?.FirstOrDefault(o => o?.Journey?.Segments?.Items?.Any(k => k.SellKey == SegmentKey) == true)?.Journey;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return null;
        }

        #region Private

        /// <summary>
        /// Copies the previously added PB items of one passenger from the journey at the same
        /// position in PreviouslyAddedPBJourneys. An index past the end, a null journey or an
        /// unknown passenger adds nothing.
        /// </summary>
        void addPreviouslyAddedPB(int journeyIndex, string passengerKey, PassengerPBViewModel passengerPB)
        {
            if (PreviouslyAddedPBJourneys == null || !PreviouslyAddedPBJourneys.Any() || string.IsNullOrEmpty(passengerKey))
                return;

            if (PreviouslyAddedPBJourneys.Count() > journeyIndex)
            {
                var journey = PreviouslyAddedPBJourneys[journeyIndex];

                if (journey == null)
                    return;

                // Assumes a non-null PassengerPB and non-null passenger keys on the stored
                // journey. Unlike addPurchasedPB, there is no null check on PassengerPB.
                var paxItem = journey.PassengerPB.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));

                if (paxItem == null)
                    return;

                foreach (var item in paxItem.PreviouslyAddedPB)
                {
                    passengerPB.PreviouslyAddedPB.Add(new PBSelectionViewModel(item));
                }
            }
        }

        /// <summary>
        /// Same as addPreviouslyAddedPB, but it reads PurchasedPBJourneys and fills PurchasedPB.
        /// The journey at journeyIndex must describe the same journey as the SSR availability entry
        /// at that index.
        /// </summary>
        void addPurchasedPB(int journeyIndex, string passengerKey, PassengerPBViewModel passengerPB)
        {
            if (PurchasedPBJourneys == null || !PurchasedPBJourneys.Any() || string.IsNullOrEmpty(passengerKey))
                return;

            if (PurchasedPBJourneys.Count() > journeyIndex)
            {
                var journey = PurchasedPBJourneys[journeyIndex];

                if (journey == null)
                    return;

                var paxItem = journey.PassengerPB?.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));

                if (paxItem == null)
                    return;

                foreach (var item in paxItem.PurchasedPB)
                {
                    passengerPB.PurchasedPB.Add(new PBSelectionViewModel(item));
                }
            }
        }

        /// <summary>
        /// Builds PBJourneys from the journey-level SSR availability, one per JourneySsrs entry in
        /// order. For each checked-in passenger, it lists the PB SSRs that passenger can buy, then
        /// merges in earlier items by the same index.
        /// </summary>
        void buildPBJourneys()
        {
            var availability = AncillaryManager.Instance.SsrAvailability;
            var passengersModel = BookingManager.Instance.PassengersModel;

            var journeys = new List<PassengerPBJourneyViewModel>();

            foreach (var journeySsr in availability.JourneySsrs)
            {
                // This position is the key used to find the matching previously added and
                // purchased journeys.
                int journeyIndex = availability.JourneySsrs.IndexOf(journeySsr);

                var journey = new PassengerPBJourneyViewModel
                {
                    ArrivalStation = journeySsr.JourneyDetails?.Destination,
                    DepartureStation = journeySsr.JourneyDetails?.Origin,
                    JourneyKey = journeySsr.JourneyKey,
                    AvailablePB = DeterminePBAvailability(journeySsr.JourneyKey)
                };

                ObservableCollection<PassengerPBViewModel> passengerPBs = new ObservableCollection<PassengerPBViewModel>();

                foreach (var passenger in passengersModel.Passengers)
                {
                    if (global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.CheckInManager.Instance.IsPassengerCheckedIn(passenger.PassengerKey))
                    {
                        var passengerPB = new PassengerPBViewModel(journey, passenger, true)
                        {
                            SubHeaderLabelText = _goResources.GetString("SelectPBText")
                        };

                        var ssrs = new List<PBSelectionViewModel>();

                        // Only SSRs with the route's PB code are offered, and only to passengers
                        // who have an availability entry for them.
                        foreach (var ssr in journeySsr.Ssrs.Where(s => s.SsrCode == FetchPBCode(journeySsr?.JourneyDetails?.Origin, journeySsr?.JourneyDetails?.Destination)))
                        {
                            if (ssr.PassengersAvailability.ContainsKey(passengerPB.PassengerKey))
                            {
                                PassengerSsrAvailability ssrAvailability = ssr.PassengersAvailability[passengerPB.PassengerKey];

                                var ssrSelection = PaxSsrAvailabilityToPBSelection(ssrAvailability);

                                // A per-passenger limit of 0 means no limit, so it becomes
                                // int.MaxValue. For example, a limit of 2 stays 2.
                                ssrSelection.MaximumCount = ssr.LimitPerPassenger == 0 ? int.MaxValue : ssr.LimitPerPassenger;

                                ssrs.Add(ssrSelection);
                            }
                        }

                        passengerPB.AvailablePB = ssrs;

                        // Earlier items are merged after the available list is set, so each
                        // passenger view model holds available, previously added and purchased PB
                        // together.
                        addPreviouslyAddedPB(journeyIndex, passenger.PassengerKey, passengerPB);
                        addPurchasedPB(journeyIndex, passenger.PassengerKey, passengerPB);

                        passengerPBs.Add(passengerPB);
                    }
                }

                journey.PassengerPB = passengerPBs;

                journeys.Add(journey);
            }

            // Replaces PBJourneys as a whole. Passengers who are not checked in do not appear in
            // any journey.
            PBJourneys = journeys;
        }
        #endregion

    }
}
