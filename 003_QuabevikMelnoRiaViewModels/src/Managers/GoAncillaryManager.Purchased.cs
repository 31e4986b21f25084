/*
 * Reads the ancillaries already bought on the current booking (bags, weapons and priority
 * check-in) into view models, and answers whether meal, journey, segment or bag SSRs are still
 * offered. Each getPurchased method walks the booking's check-in journeys, then their segments and
 * passenger segments, and picks SSRs by code. Each result is stored in a Purchased property. The
 * SetUp methods fix the order of calls: prices are loaded first, because the builders read
 * _bagSsrPrices, _weaponSsrPrices and _prioritySsrPrice. Purchased items are then read from the
 * booking once per manager, guarded by the _isPurchased…Initialized flags, and the journey
 * builders run on every call.
 */
#region Using Directives

using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;

#endregion

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    /// <summary>
    /// Helper class for handling ancillary-related business logic in a centralized fashion
    /// </summary>
    public partial class GoAncillaryManager : BaseManager
    {
        #region Setup
        /// <summary>
        /// Builds one journey view model for each check-in journey, including journeys where nobody
        /// bought priority check-in, so the result has one entry per journey. A passenger segment
        /// carrying the priority SSR code adds a passenger entry with one selection for each
        /// matching SSR, and none of these can be removed. Cost is read from _prioritySsrPrice, so
        /// getPrioritySsrPrice must run first; SetUpPriorityCheckIns makes that call before this
        /// one.
        /// </summary>
        public void GetPurchasedPriorityCheckIns()
        {
            var passengerPriorityCheckIns = new List<PassengerPriorityCheckinJourneyViewModel>();
            var priorityCheckInJourneys = BookingManager.Instance.BookingDetail.CheckInJourneys;
            // A null CheckInJourneys list counts as empty, which leaves
            // PurchasedPriorityCheckInJourneys as an empty list.
            foreach (var journey in priorityCheckInJourneys ?? Enumerable.Empty<CheckInJourney>())
            {
                var priorityCheckInJourney = new PassengerPriorityCheckinJourneyViewModel()
                {
                    ArrivalStation = journey.ArrivalStation,
                    DepartureStation = journey.DepartureStation,
                    JourneyKey = journey.Journey.SellKey,
                    AvailablePriorityCheckIns = DeterminePriorityCheckInAvailability(journey.Journey.SellKey)
                };

                // Passenger entries are added per segment. A passenger who has priority on two
                // segments of one journey therefore gets two entries in that journey, each with
                // its own SegmentKey.
                foreach (var segment in journey.Journey.Segments.Items)
                {
                    foreach (var passengersegment in segment.PassengerSegments)
                    {
                        // passenger priority checkins
                        var paxPriorityCheckIn = passengersegment.Ssrs.Where(x => x.SsrCode == PriorityBaggageCode).ToList();
                        if (paxPriorityCheckIn.Any())
                        {
                            var priorityModel = new PassengerPriorityCheckInsViewModel(true) { PassengerKey = passengersegment.PassengerKey };
                            foreach(var checkInPax in passengersegment.Ssrs.Where(x => x.SsrCode == PriorityBaggageCode).ToList())
                            {
                                // Cost is the single price from _prioritySsrPrice, and the
                                // quantity is kept apart in PurchasedCount. For example, an SSR
                                // with Count 2 gives one selection with PurchasedCount 2 at the
                                // unit price.
                                priorityModel.PurchasedPriorityCheckIns.Add(new PriorityCheckInSelectionViewModel
                                {
                                    CanBeRemoved = false,
                                    Cost = _prioritySsrPrice,
                                    PurchasedCount = checkInPax.Count,
                                    SsrCode = checkInPax.SsrCode,
                                    SsrKey = checkInPax.SsrKey,
                                    DisplayName = SsrDisplayNames[checkInPax.SsrCode],
                                    CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                    SegmentKey = segment.SellKey
                                });
                            }
                            priorityCheckInJourney.PassengerPriorityCheckIns.Add(priorityModel);
                        }
                    }
                }
                passengerPriorityCheckIns.Add(priorityCheckInJourney);
            }
            // Replaces the whole list on every call instead of merging with earlier results.
            PurchasedPriorityCheckInJourneys = passengerPriorityCheckIns;
        }

        /// <summary>
        /// Returns true only when a code in MealsSsrList appears in the leg-level SSR availability
        /// and the server's UTC time is still before the cutoff. The cutoff is the departure time
        /// minus the MealsCutOffHourAdjustment resource in hours. For example, a 14:00 UTC
        /// departure with an adjustment of 24 needs a server time before 14:00 UTC on the previous
        /// day.
        /// </summary>
        public bool IsMealsAvailable(DateTime? departureDate, string originStation)
        {
            var isMealsSsrAvailable = false;
            var mealSSRs = AncillaryManager.Instance?.SsrAvailability?.LegSsrs;
            // If MealsSsrList or the leg availability is null, the SSR part stays false, so the
            // method returns false either way.
            if (MealsSsrList != null && mealSSRs != null)
            {
                isMealsSsrAvailable = MealsSsrList.Any(x => mealSSRs.Any(y => y.Ssrs.Any(z => z.SsrCode == x)));
            }
            var departureDateInUtc = TimeZoneHelper.ConvertToUtcByStationCode(departureDate, originStation);
            // When the station-based conversion yields DateTime.MinValue, meals are reported as
            // unavailable at once.
            if (departureDateInUtc == DateTime.MinValue)
            {
                return false;
            }
            // The unboxing cast needs the application resource to be stored as an int.
            var mealsCutOffHoursAdjustment = (int)Application.Current.Resources["MealsCutOffHourAdjustment"];
            return isMealsSsrAvailable && BookingManager.Instance.ServerInfo.ServerTimeUtc < departureDateInUtc.AddHours(-mealsCutOffHoursAdjustment);
        }

        /// <summary>
        /// True when any requested code appears in the SSR list of any journey in the journey-level
        /// availability. A null code list or missing availability data gives false.
        /// </summary>
        public bool IsJourneySSRAvailable(List<string> ssrCodes)
        {
            var journeySSR = false;
            var journeySSRs = AncillaryManager.Instance?.SsrAvailability?.JourneySsrs;
            if (ssrCodes != null && journeySSRs != null)
            {
                journeySSR = ssrCodes.Any(x => journeySSRs.Any(y => y.Ssrs.Any(z => z.SsrCode == x)));
            }
            return journeySSR;
        }

        /// <summary>
        /// Runs the same check as IsJourneySSRAvailable, but against segment-level availability.
        /// </summary>
        public bool IsSegmentSSRAvailable(List<string> ssrCodes)
        {
            var SegmentSSR = false;
            var SegmentSSRs = AncillaryManager.Instance?.SsrAvailability?.SegmentSsrs;
            if (ssrCodes != null && SegmentSSRs != null)
            {
                SegmentSSR = ssrCodes.Any(x => SegmentSSRs.Any(y => y.Ssrs.Any(z => z.SsrCode == x)));
            }
            return SegmentSSR;
        }

        /// <summary>
        /// Returns true right away when bags have already been bought, so bags count as available
        /// even if no bag SSR is still sold. Otherwise it runs the journey-level check.
        /// </summary>
        public bool IsBagSsrAvailable(List<string> ssrCodes)
        {
            var journeySSR = false;
            var journeySSRs = AncillaryManager.Instance?.SsrAvailability?.JourneySsrs;
            if (AncillaryManager.Instance.PurchasedBags.Any())
            {
                return true;
            }
            if (ssrCodes != null && journeySSRs != null)
            {
                journeySSR = ssrCodes.Any(x => journeySSRs.Any(y => y.Ssrs.Any(z => z.SsrCode == x)));
            }
            return journeySSR;
        }

        /// <summary>
        /// Follows the same walk as GetPurchasedPriorityCheckIns, but matches any code in
        /// BagSsrList and prices each bag by its code from _bagSsrPrices. The price falls back to
        /// zero when that map is null. The journey list is then flattened by
        /// convertBagsToPassengerSsrAvailability into PurchasedBags, which IsBagSsrAvailable reads.
        /// </summary>
        public void getPurchasedBags()
        {
            // Any exception ends the method quietly. SetUpBags still sets its initialized flag
            // afterwards, so a failed read is not tried again.
            try
            { 
                List<PassengerBagJourneyViewModel> passengerBags = new List<PassengerBagJourneyViewModel>();
  
                var checkInJourneys = BookingManager.Instance.BookingDetail.CheckInJourneys;

                foreach (var journey in checkInJourneys)
                {
                    var passengerJourneyBags = new PassengerBagJourneyViewModel
                    {
                        ArrivalStation = journey.ArrivalStation,
                        DepartureStation = journey.DepartureStation,
                        JourneyKey = journey.Journey.SellKey
                    };

                    foreach (var segment in journey.Journey.Segments.Items)
                    {
                        foreach (var passengersegment in segment.PassengerSegments)
                        {
                            // passenger bags
                            var paxBagSsrs = passengersegment.Ssrs.Where(x => BagSsrList.Contains(x.SsrCode)).ToList();
                            if (paxBagSsrs.Any())
                            {
                                var journeyModel = new PassengerBagsViewModel(true) { PassengerKey = passengersegment.PassengerKey };
                                foreach (var passengerBag in paxBagSsrs)
                                {
                                    journeyModel.PurchasedBags.Add(new BagSelectionViewModel
                                    {
                                        CanBeRemoved = false,
                                        Cost = _bagSsrPrices?[passengerBag.SsrCode] ?? decimal.Zero,
                                        PurchasedCount = passengerBag.Count,
                                        SsrCode = passengerBag.SsrCode,
                                        SsrKey = passengerBag.SsrKey,
                                        DisplayName = SsrDisplayNames[passengerBag.SsrCode],
                                        CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                        SegmentKey = segment.SellKey
                                    });
                                }
                                passengerJourneyBags.PassengerBags.Add(journeyModel);
                            }
                        }
                    }

                    passengerBags.Add(passengerJourneyBags);
                }

                // PurchasedBagJourneys keeps the per-journey structure, while PurchasedBags holds
                // the flat form built from that same list.
                PurchasedBagJourneys = passengerBags;
                PurchasedBags = convertBagsToPassengerSsrAvailability(passengerBags);
            }
            catch {
               
            }
        }

        /// <summary>
        /// Builds purchased weapons like the bags, but takes each display name from
        /// AncillaryManager.GetSsrDetail and drops SSRs that have no detail. Exceptions are
        /// reported to GoAppCenter instead of reaching the caller.
        /// </summary>
        void getPurchasedWeapons()
        {
            try { 
                List<PassengerWeaponJourneyViewModel> passengerWeapons = new List<PassengerWeaponJourneyViewModel>();

                var checkInJourneys = BookingManager.Instance.BookingDetail.CheckInJourneys;

                foreach (var journey in checkInJourneys)
                {
                    var passengerJourneyWeapons = new PassengerWeaponJourneyViewModel
                    {
                        ArrivalStation = journey.ArrivalStation,
                        DepartureStation = journey.DepartureStation,
                        JourneyKey = journey.Journey.SellKey
                    };

                    foreach (var segment in journey.Journey.Segments.Items)
                    {
                        foreach (var passengersegment in segment.PassengerSegments)
                        {
                            // passenger weapons
                            var paxWeaponSsrs = passengersegment.Ssrs.Where(x => WeaponsSsrList.Contains(x.SsrCode)).ToList();
                            if (paxWeaponSsrs.Any())
                            {
                                var journeyModel = new PassengerWeaponsViewModel(true) { PassengerKey = passengersegment.PassengerKey };
                                foreach (var passengerWeapon in paxWeaponSsrs)
                                {
                                    var ssrDetail = AncillaryManager.Instance.GetSsrDetail(passengerWeapon.SsrCode);
                                    if (ssrDetail != null)
                                    {
                                        journeyModel.PurchasedWeapons.Add(new WeaponSelectionViewModel
                                        {
                                            CanBeRemoved = false,
                                            Cost = _weaponSsrPrices?[passengerWeapon.SsrCode] ?? decimal.Zero,
                                            PurchasedCount = passengerWeapon.Count,
                                            SsrCode = passengerWeapon.SsrCode,
                                            SsrKey = passengerWeapon.SsrKey,
                                            DisplayName = ssrDetail.Name,
                                            CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                            SegmentKey = segment.SellKey
                                        });
                                    }
                                }
                                // This check is needed because SSRs without a detail are skipped
                                // above. Without it, a passenger whose weapon SSRs all lacked
                                // details would be listed with no weapons.
                                if (journeyModel.PurchasedWeapons.Count > 0)
                                {
                                    passengerJourneyWeapons.PassengerWeapons.Add(journeyModel);
                                }
                            }
                        }
                    }

                    passengerWeapons.Add(passengerJourneyWeapons);
                }

                PurchasedWeaponJourneys = passengerWeapons;
                // PurchasedWeapons is the flat form of the same journey list stored just above.
                PurchasedWeapons = convertWeaponToPassengerSsrAvailability(passengerWeapons);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Maps an offered SSR to a new, unpurchased bag selection using the SSR's own price. A
        /// null input returns null, and any exception during the mapping is reported and also
        /// returns null.
        /// </summary>
        private BagSelectionViewModel PaxSsrAvailabilityToBagSelection(PassengerSsrAvailability ssr)
        {
            if (ssr == null) return null;
            try
            {
                return new BagSelectionViewModel
                {
                    CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                    Cost = ssr.Price,
                    DisplayName = SsrDisplayNames[ssr.SsrCode],
                    SsrCode = ssr.SsrCode,
                    SsrKey = ssr.SsrKey
                };
            }
            catch(Exception ex) {
                GoAppCenter.Instance.SendException(ex);
                return null; 
            }
        }

        /// <summary>
        /// Does the same mapping for priority check-in but has no exception handling, so errors
        /// reach the caller.
        /// </summary>
        private PriorityCheckInSelectionViewModel PaxSsrAvailabilityToPriorityCheckInSelection(PassengerSsrAvailability ssr)
        {
            if (ssr == null) return null;
            return new PriorityCheckInSelectionViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                Cost = ssr.Price,
                DisplayName = SsrDisplayNames[ssr.SsrCode],
                SsrCode = ssr.SsrCode,
                SsrKey = ssr.SsrKey
            };
        }

        /// <summary>
        /// Takes the display name from the SSR itself instead of the SsrDisplayNames lookup used
        /// for bags and priority check-in.
        /// </summary>
        private WeaponSelectionViewModel PaxSsrAvailabilityToWeaponSelection(PassengerSsrAvailability ssr, NameViewModel passengerName)
        {
            if (ssr == null) return null;
            return new WeaponSelectionViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                Cost = ssr.Price,
                DisplayName = ssr.DisplayName,
                SsrCode = ssr.SsrCode,
                SsrKey = ssr.SsrKey
            };
        }

        /// <summary>
        /// Bag prices must be filled before getPurchasedBags, which reads them. Purchased bags are
        /// read from the booking only on the first call, while bag journeys and added bags are
        /// rebuilt on every call.
        /// </summary>
        public void SetUpBags()
        {
            populateBagSsrPrices(_bagSsrPrices, BagSsrList);

            if (!_isPurchasedBagsInitialized)
            {
                getPurchasedBags();
                _isPurchasedBagsInitialized = true;
            }
            buildBagJourneys();
            UpdateAddedBags();
        }

        public void SetUpWeapons() {

            // Weapon prices use populateSsrPrices, unlike the bag-specific populateBagSsrPrices,
            // and they must likewise be ready before getPurchasedWeapons runs.
            populateSsrPrices(_weaponSsrPrices, WeaponsSsrList);

            if (!_isPurchasedWeaponsInitialized)
            {
                getPurchasedWeapons();
                _isPurchasedWeaponsInitialized = true;
            }
            buildWeaponJourneys();
            // Weapons added in this session are merged back only in the manage flow.
            if (BookingManager.Instance.Flow == BookingManager.Flows.Manage)
            {
                UpdateAddedWeapons();
            }
        }

        /// <summary>
        /// Passing false skips reading purchased priority check-ins without setting the flag, so a
        /// later call with true still reads them once.
        /// </summary>
        public void SetUpPriorityCheckIns(bool includePurchasedPrioCheckins = true)
        {
            getPrioritySsrPrice();

            if (includePurchasedPrioCheckins && !_isPurchasedPriorityCheckInsInitialized)
            {
                GetPurchasedPriorityCheckIns();
                _isPurchasedPriorityCheckInsInitialized = true;
            }
            buildPriorityCheckInJourneys();
        }

        private void getPrioritySsrPrice()
        {
            // Takes the first journey-level SSR with the priority code across all journeys, then
            // the price of its first passenger availability entry. That one price is then used for
            // every passenger and every journey.
            var priorityCheckIns = AncillaryManager.Instance.SsrAvailability.JourneySsrs.SelectMany(o => o.Ssrs).ToList().FirstOrDefault(o => o.SsrCode == PriorityBaggageCode);
            // When no journey offers the priority code, _prioritySsrPrice keeps whatever value it
            // had before.
            if (priorityCheckIns != null)
            {
                _prioritySsrPrice = priorityCheckIns.PassengersAvailability.FirstOrDefault().Value.Price;
            }
        }
        #endregion
    }
}
