/*
 * Builds the priority boarding view models for a booking's check-in journeys from booking and SSR
 * availability data held by singleton managers. GetPurchasedPB records, per journey, segment and
 * passenger, the priority boarding SSRs already on the booking as non-removable purchases. SetUpPB
 * takes that snapshot once per manager instance and then builds the selectable journeys.
 * UpdateAddedPB compares the booking's SSRs for checked-in passengers against that snapshot to
 * find entries added beyond it, then flattens both sets into per-journey PassengerSsrAvailability
 * lists stored in PurchasedPB. Priority boarding SSRs are recognised by the single code from
 * FetchPBCode, and prices come from the journey's SSR availability.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using Quabevik.MelnoRia.ViewModels.ViewModels;

using global::MelnoRia.Services.DllCode.MobileServices.Models;
using global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using global::MelnoRia.Services.DllCode.MobileViewModels.Models;
using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using global::MelnoRia.Services.DllCode.MobileViewModels.Services;
using Plugin.Vibrate;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {
        /// <summary>
        /// Returns 999 when the SSR availability for the journey offers an SSR with the priority
        /// boarding code, and 0 otherwise. Any exception is swallowed and also gives 0, for example
        /// when JourneySsrs is null and Where throws. CheckPBAvailableSettingJourneyCode always
        /// returns true here, so the result rests only on the SSR lookup.
        /// </summary>
        public int DeterminePBAvailability(string journeyKey)
        {
            try
            {
                if (CheckPBAvailableSettingJourneyCode(AncillaryManager.Instance?.SsrAvailability?.JourneySsrs.Where(x => x.JourneyKey == journeyKey)?.Select(x => x.JourneyDetails?.Origin)?.ToList()))
                {
                    var JourneySSRDetails = AncillaryManager.Instance.SsrAvailability.JourneySsrs.FirstOrDefault(w => w.JourneyKey == journeyKey);
                    // Only the first availability entry with this journey key is inspected.
                    // FetchPBCode ignores origin and destination, so both calls yield the same
                    // code.
                    if (JourneySSRDetails != null && JourneySSRDetails?.Ssrs?.FirstOrDefault(o => o.SsrCode == (FetchPBCode(JourneySSRDetails?.JourneyDetails?.Origin ?? string.Empty, JourneySSRDetails?.JourneyDetails?.Destination ?? string.Empty)))?.SsrCode == (FetchPBCode(JourneySSRDetails?.JourneyDetails?.Origin ?? string.Empty, JourneySSRDetails?.JourneyDetails?.Destination ?? string.Empty)))
                    {
                        return 999;
                    }
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Replaces PurchasedPBJourneys with a fresh list holding one entry per check-in journey,
        /// or an empty list when CheckInJourneys is null. Only passenger segments holding priority
        /// boarding SSRs get a PassengerPBViewModel, and other passengers are absent from the
        /// journey. A passenger with such SSRs on two segments gets two separate entries, each tied
        /// to its segment's sell key.
        /// </summary>
        public void GetPurchasedPB()
        {
            var PurchasedPBJourneys = new List<PassengerPBJourneyViewModel>();
            foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys ?? Enumerable.Empty<CheckInJourney>())
            {
                var PBJourney = new PassengerPBJourneyViewModel
                {
                    ArrivalStation = checkInJourney.ArrivalStation,
                    DepartureStation = checkInJourney.DepartureStation,
                    JourneyKey = checkInJourney.Journey.SellKey,
                    AvailablePB = DeterminePBAvailability(checkInJourney.Journey.SellKey)
                };
                foreach (var segment in checkInJourney.Journey.Segments.Items)
                {
                    foreach (var passengerSegment in segment.PassengerSegments)
                    {
                        // Collects every priority boarding SSR this passenger holds on this
                        // segment, so a passenger with two matching SSR records gets two
                        // selections.
                        var SSRs = passengerSegment.Ssrs.Where(x => x.SsrCode == (FetchPBCode(checkInJourney.Journey?.Origin, checkInJourney.Journey?.Destination))).ToList();
                        if (SSRs.Any())
                        {
                            var passengerPB = new PassengerPBViewModel(true) { PassengerKey = passengerSegment.PassengerKey };
                            foreach (var ssr in SSRs)
                            {
                                // Ssr added
                                if (passengerSegment.Ssrs.Where(x => x.SsrCode == (FetchPBCode(checkInJourney.Journey?.Origin, checkInJourney.Journey?.Destination))).ToList().Any())
                                {
                                    // Each selection is fixed with CanBeRemoved false. Its Cost is
                                    // looked up again from current availability for every SSR and
                                    // becomes 0 when the journey has no priced priority boarding
                                    // SSR.
                                    passengerPB.PurchasedPB.Add(new PBSelectionViewModel
                                    {
                                        CanBeRemoved = false,
                                        Cost = getPBSsrPrice(PBJourney.JourneyKey),
                                        PurchasedCount = ssr.Count,
                                        SsrCode = ssr.SsrCode,
                                        SsrKey = ssr.SsrKey,
                                        DisplayName = FetchPBName(),
                                        CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                        SegmentKey = segment.SellKey
                                    });
                                }
                            }
                            PBJourney.PassengerPB.Add(passengerPB);
                        }
                    }
                }
                PurchasedPBJourneys.Add(PBJourney);
            }
            this.PurchasedPBJourneys = PurchasedPBJourneys;
        }


        /// <summary>
        /// The flag means the purchased snapshot is taken only on the first call with
        /// includePurchasedPB true, and later calls never refresh it. Passing false skips the
        /// snapshot, but buildPBJourneys still runs.
        /// </summary>
        public void SetUpPB(bool includePurchasedPB = true)
        {
            if (includePurchasedPB && _isPurchasedPBInitialized == false)
            {
                GetPurchasedPB();
                _isPurchasedPBInitialized = true;
            }
            buildPBJourneys();
        }

        /// <summary>
        /// Needs PurchasedPBJourneys to have been filled by GetPurchasedPB first, since
        /// FirstOrDefault throws on a null list. Unlike GetPurchasedPB, CheckInJourneys is not
        /// guarded against null here.
        /// </summary>
        public void UpdateAddedPB(SsrBoughtFrom source = SsrBoughtFrom.NewBooking)
        {
            var previouslyAddedPBJourneys = new List<PassengerPBJourneyViewModel>();
            foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
            {
                var PBJourney = new PassengerPBJourneyViewModel
                {
                    ArrivalStation = checkInJourney.ArrivalStation,
                    DepartureStation = checkInJourney.DepartureStation,
                    JourneyKey = checkInJourney.Journey.SellKey,
                    AvailablePB = DeterminePBAvailability(checkInJourney.Journey.SellKey)
                };
                // A journey is matched against the snapshot by arrival station, departure station
                // and journey key together.
                var PBJourneyInList = PurchasedPBJourneys.FirstOrDefault(bg => bg.ArrivalStation == PBJourney.ArrivalStation && bg.DepartureStation == PBJourney.DepartureStation && PBJourney.JourneyKey == bg.JourneyKey);
                // When any journey has no snapshot match, the whole method returns at once.
                // PreviouslyAddedPBJourneys and PurchasedPB then keep their earlier values, and
                // journeys already built in this call are discarded.
                if (PBJourneyInList?.PassengerPB == null)
                {
                    return;
                }
                foreach (var segment in checkInJourney.Journey.Segments.Items)
                {
                    foreach (var passengerSegment in segment.PassengerSegments)
                    {
                        // Segment has Ssrs for this passenger
                        if (passengerSegment.Ssrs.Any(x => x.SsrCode == (FetchPBCode(checkInJourney?.Origin ?? string.Empty, checkInJourney?.Destination ?? string.Empty))))
                        {
                            // Only checked-in passengers get a PassengerPBViewModel. Other
                            // passengers with priority boarding SSRs are left out of the journey.
                            if (CheckInManager.Instance.IsPassengerCheckedIn(passengerSegment.PassengerKey))
                            {
                                // Gathers this passenger's purchased selections on this segment
                                // from the snapshot, across all passenger entries of the matched
                                // journey.
                                var PBBoughtInJourney = PBJourneyInList.PassengerPB.SelectMany(ppc => ppc.PurchasedPB.Where(pc => ppc.PassengerKey == passengerSegment.PassengerKey && pc.SegmentKey == segment.SellKey)).ToList();
                                var passengerPB = new PassengerPBViewModel(PBJourney) { PassengerKey = passengerSegment.PassengerKey };
                                foreach (var ssr in passengerSegment.Ssrs.Where(s => s.SsrCode == (FetchPBCode(checkInJourney?.Journey?.Origin ?? string.Empty, checkInJourney?.Journey?.Destination ?? string.Empty))))
                                {
                                    var purchasedWithSameCode = PBBoughtInJourney.Where(ps => ps.SsrCode == ssr.SsrCode).ToList();
                                    // Caps purchased plus previously added entries at the
                                    // segment's SSR count for the code. Example: the segment holds
                                    // 2 matching SSRs and 1 was purchased. The first SSR gives 0 +
                                    // 1 ≠ 2, so it is added, and the second gives 1 + 1 = 2, so it
                                    // is skipped. With nothing purchased, every matching SSR is
                                    // added.
                                    if (!purchasedWithSameCode.Any() || passengerPB.PreviouslyAddedPB.Count(pab => pab.SegmentKey == segment.SellKey && pab.SsrCode == ssr.SsrCode) + purchasedWithSameCode.Count != passengerSegment.Ssrs.Count(segmentSsr => segmentSsr.SsrCode == ssr.SsrCode))
                                    {
                                        // These selections can be removed only when the source is
                                        // a new booking.
                                        passengerPB.PreviouslyAddedPB.Add(new PBSelectionViewModel
                                        {
                                            Cost = getPBSsrPrice(PBJourney.JourneyKey),
                                            PreviouslyAddedCount = ssr.Count,
                                            SsrCode = ssr.SsrCode,
                                            SsrKey = ssr.SsrKey,
                                            DisplayName = FetchPBName(),
                                            CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                            SegmentKey = segment.SellKey,
                                            CanBeRemoved = source == SsrBoughtFrom.NewBooking
                                        });
                                    }
                                }
                                PBJourney.PassengerPB.Add(passengerPB);
                            }
                        }
                    }
                }
                previouslyAddedPBJourneys.Add(PBJourney);
            }
            // PreviouslyAddedPBJourneys must be assigned before the conversion, which reads the
            // property just set.
            PreviouslyAddedPBJourneys = previouslyAddedPBJourneys;
            PurchasedPB = convertPBToPassengerSsrAvailability(PreviouslyAddedPBJourneys, PurchasedPBJourneys);
        }

        #region Private Methods
        /// <summary>
        /// Maps one availability entry to a selection priced from that entry. A null input gives
        /// null, and no segment key or count is set.
        /// </summary>
        private PBSelectionViewModel PaxSsrAvailabilityToPBSelection(PassengerSsrAvailability ssr)
        {
            return ssr == null ? null : new PBSelectionViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                Cost = ssr.Price,
                DisplayName = FetchPBName(),
                SsrCode = ssr.SsrCode,
                SsrKey = ssr.SsrKey
            };
        }

        /// <summary>
        /// Finds the journey's priority boarding SSR and returns the price of its first
        /// passenger-availability entry, storing it in _PBSsrPrice as well. When no such SSR
        /// exists, or the lookup throws (for example when there is no availability or no passenger
        /// entry), the result is 0.
        /// </summary>
        private decimal getPBSsrPrice(string journeyKey)
        {
            try
            {

                var availability = AncillaryManager.Instance.SsrAvailability;
                var ssrs = availability.JourneySsrs.Where(o => o.JourneyKey == journeyKey).SelectMany(o => o.Ssrs).ToList();
                if (ssrs != null)
                {
                    var ssr = ssrs.FirstOrDefault(o => o.SsrCode == (FetchPBCode(availability?.JourneySsrs?.FirstOrDefault(j => j.JourneyKey == journeyKey)?.JourneyDetails?.Origin ?? string.Empty, availability?.JourneySsrs?.FirstOrDefault(j => j.JourneyKey == journeyKey)?.JourneyDetails?.Destination ?? string.Empty)));
                    if (ssr != null)
                    {
                        // The first passenger's price stands for every passenger on the journey.
                        _PBSsrPrice = ssr.PassengersAvailability.FirstOrDefault().Value.Price;
                        return _PBSsrPrice;
                    }
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Returns one inner list per journey in previousList that has a purchased counterpart with
        /// the same JourneyKey, and both sides need a non-null PassengerPB. Each inner list holds
        /// the previously added entries first, then the purchased ones. Journeys without a
        /// counterpart leave no placeholder, so outer indices need not line up with previousList.
        /// If either argument is null, an empty list comes back.
        /// </summary>
        private List<List<PassengerSsrAvailability>> convertPBToPassengerSsrAvailability(List<PassengerPBJourneyViewModel> previousList, List<PassengerPBJourneyViewModel> purchasedList)
        {
            var list = new List<List<PassengerSsrAvailability>>();
            if (purchasedList == null || previousList == null)
            {
                return list;
            }
            // Looping thru all Journey
            foreach (var PBJourney in previousList)
            {
                // Matching here uses the journey key alone, whereas UpdateAddedPB also compares
                // the stations.
                var purchasedPBJourney = purchasedList.FirstOrDefault(pItem => pItem.JourneyKey == PBJourney.JourneyKey);
                var inner = new List<PassengerSsrAvailability>();

                //Looping thru all passenger
                if (PBJourney?.PassengerPB != null)
                {
                    if (purchasedPBJourney?.PassengerPB != null)
                    {
                        // Added before
                        foreach (var pax in PBJourney.PassengerPB)
                        {
                            if (pax?.PreviouslyAddedPB != null)
                            {
                                foreach (var paxSelectionPB in pax.PreviouslyAddedPB)
                                {
                                    inner.Add(new PassengerSsrAvailability
                                    {
                                        SsrCode = paxSelectionPB.SsrCode,
                                        PassengerKey = pax.PassengerKey,
                                        Price = paxSelectionPB.Cost,
                                        SsrKey = paxSelectionPB.SsrKey,
                                        DisplayName = FetchPBName(),
                                    });
                                }
                            }
                        }

                        // Purchased entries are added only for checked-in passengers. The
                        // previously added entries were already limited to checked-in passengers
                        // when UpdateAddedPB built them.
                        foreach (var pax in purchasedPBJourney.PassengerPB)
                        {
                            if (CheckInManager.Instance.IsPassengerCheckedIn(pax.PassengerKey))
                            {
                                // Purchased before
                                if (pax?.PurchasedPB != null)
                                {
                                    foreach (var paxpurchasedSelectionPB in pax.PurchasedPB)
                                    {
                                        inner.Add(new PassengerSsrAvailability
                                        {
                                            SsrCode = paxpurchasedSelectionPB.SsrCode,
                                            PassengerKey = pax.PassengerKey,
                                            Price = paxpurchasedSelectionPB.Cost,
                                            SsrKey = paxpurchasedSelectionPB.SsrKey,
                                            DisplayName = FetchPBName()
                                        });
                                    }
                                }
                            }
                        }

                        list.Add(inner);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Fething PB Name
        /// </summary>
        /// <returns></returns>
        public string FetchPBName()
        {
            // The same display name is used for every journey and passenger.
            return "Priority Boarding";
        }

        /// <summary>
        /// Fething PB Code
        /// </summary>
        /// <param name="Origin">Origin destination of the Journey</param>
        /// <param name="Destination">Destination destiantion of the Journey</param>
        /// <returns></returns>
        public string FetchPBCode(string Origin, string Destination)
        {
            // Origin and Destination are not read, so every route gets the value of PBSSRCode.
            return PBSSRCode;
        }
        /// <summary>
        /// Check whether PB is available for booking
        /// </summary>
        /// <returns>Always true</returns>
        public bool CheckPBAvailableSettingBooking()
        {
            return true;
        }

        /// <summary>
        /// Check whether PB is available for the origins of the journey
        /// </summary>
        /// <returns>Always true</returns>
        public bool CheckPBAvailableSettingJourneyCode(List<string> Origins)
        {
            // Origins is not read, so a null or empty list also yields true.
            return true;
        }
        #endregion
    }
}
