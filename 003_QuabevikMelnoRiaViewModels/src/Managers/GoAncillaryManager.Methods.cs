/*
 * Rebuilds the per-journey view models for priority check-in and weapon SSRs from the current
 * booking's check-in journeys, and flattens journey models into per-journey lists of
 * PassengerSsrAvailability. Both update methods walk BookingManager's check-in journeys, then
 * segments, then passenger segments. For each journey they find the matching purchased journey
 * model and sort each SSR into previously-added or purchased selections. They store the rebuilt
 * list and derive the flattened availability from that stored property, so the store must come
 * first. They rely on manager state set elsewhere, such as purchased journey lists, SSR prices,
 * display names and SSR code lists.
 */
using System.Collections.Generic;
using System.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager   
    {
        /// <summary>
        /// Rebuilds PreviouslyAddedPriorityCheckInJourneys and PurchasedPriorityCheckIns for
        /// checked-in passengers holding the priority code. The source argument only sets
        /// CanBeRemoved on new entries, which is true only for SsrBoughtFrom.NewBooking.
        /// </summary>
        public void UpdateAddedPriorityCheckIns(SsrBoughtFrom source = SsrBoughtFrom.NewBooking)
        {
            // Any exception raised during the rebuild is sent to GoAppCenter and swallowed. If it
            // is thrown before the rebuilt list is stored, both properties keep their earlier
            // values.
            try
            {
                // Filled for every journey and assigned only once the loop has finished.
                var updatedList = new List<PassengerPriorityCheckinJourneyViewModel>();
                foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    var priorityCheckInJourney = new PassengerPriorityCheckinJourneyViewModel()
                    {
                        ArrivalStation = journey.ArrivalStation,
                        DepartureStation = journey.DepartureStation,
                        JourneyKey = journey.Journey.SellKey,
                        AvailablePriorityCheckIns = DeterminePriorityCheckInAvailability(journey.Journey.SellKey),
                    };

                    // A purchased journey matches only when arrival station, departure station and
                    // JourneyKey are all equal.
                    var matchingJourney = PurchasedPriorityCheckInJourneys.FirstOrDefault(bg =>
                        bg.ArrivalStation == priorityCheckInJourney.ArrivalStation &&
                        bg.DepartureStation == priorityCheckInJourney.DepartureStation && priorityCheckInJourney.JourneyKey == bg.JourneyKey);
                    // This returns from the whole method, not just this journey. The first journey
                    // with no purchased priority data ends the rebuild, and neither property is
                    // reassigned.
                    if (matchingJourney?.PassengerPriorityCheckIns == null)
                    {
                        return;
                    }

                    foreach (var segment in journey.Journey.Segments.Items)
                    {
                        foreach (var passengerSegment in segment.PassengerSegments)
                        {
                            // Passenger segments without any SSR carrying PriorityBaggageCode add
                            // nothing to this journey.
                            if (!passengerSegment.Ssrs.Any(x => x.SsrCode == PriorityBaggageCode)) continue;

                            // Passengers who are not checked in are skipped as well, even if they
                            // hold the code.
                            if (!CheckInManager.Instance.IsPassengerCheckedIn(passengerSegment.PassengerKey)) continue;

                            // Collects this passenger's purchased entries on this segment only.
                            // The passenger-key test sits inside the Where, so other passengers
                            // contribute nothing to the flattened result.
                            var allPurchasedWeapon = matchingJourney.PassengerPriorityCheckIns.SelectMany(ppc => ppc.PurchasedPriorityCheckIns.Where(pc =>
                                ppc.PassengerKey == passengerSegment.PassengerKey && pc.SegmentKey == segment.SellKey)).ToList();
                            var availableCheckins = new PassengerPriorityCheckInsViewModel(priorityCheckInJourney)
                            {
                                PassengerKey = passengerSegment.PassengerKey
                            };

                            // Each priority-coded SSR on the passenger segment is checked once
                            // against what is already accounted for.
                            foreach (var ssr in passengerSegment.Ssrs.Where(s => s.SsrCode == PriorityBaggageCode))
                            {
                                var purchasedWith = allPurchasedWeapon.Where(ps => ps.SsrCode == ssr.SsrCode).ToList();
                                // An entry is added when nothing with this code was purchased, or
                                // when the entries already added plus the purchased ones differ
                                // from the number of such SSRs. Example: 2 priority SSRs and 1
                                // purchased. The first pass gives 0+1≠2 and adds an entry; the
                                // second gives 1+1=2 and adds none.
                                if (!purchasedWith.Any() ||
                                    availableCheckins.PreviouslyAddedPriorityCheckIns.Count(pab =>
                                        pab.SegmentKey == segment.SellKey && pab.SsrCode == ssr.SsrCode) + purchasedWith.Count != passengerSegment.Ssrs.Count(segmentSsr =>
                                        segmentSsr.SsrCode == ssr.SsrCode))
                                {
                                    // Price comes from the single _prioritySsrPrice, and the
                                    // display name is looked up by the SSR's own code.
                                    availableCheckins.PreviouslyAddedPriorityCheckIns.Add(new PriorityCheckInSelectionViewModel
                                    {
                                        Cost = _prioritySsrPrice,
                                        PreviouslyAddedCount = ssr.Count,
                                        SsrCode = ssr.SsrCode,
                                        SsrKey = ssr.SsrKey,
                                        DisplayName = SsrDisplayNames[ssr.SsrCode],
                                        CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                        SegmentKey = segment.SellKey,
                                        CanBeRemoved = source == SsrBoughtFrom.NewBooking
                                    });
                                }
                            }
                            // The passenger is added even when no previously-added entry was
                            // created, for example when everything was purchased.
                            priorityCheckInJourney.PassengerPriorityCheckIns.Add(availableCheckins);
                        }
                    }
                    // Journeys are kept even when no passenger qualified, leaving an empty
                    // passenger list.
                    updatedList.Add(priorityCheckInJourney);
                }
                PreviouslyAddedPriorityCheckInJourneys = updatedList;
                // This must run after the assignment above, because it reads the freshly stored
                // PreviouslyAddedPriorityCheckInJourneys.
                PurchasedPriorityCheckIns =
                    convertPriorityCheckInsToPassengerSsrAvailability(PreviouslyAddedPriorityCheckInJourneys,PurchasedPriorityCheckInJourneys);
            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// The weapon counterpart, with no exception handling and no checked-in filter. Every
        /// weapon SSR goes into either the purchased list or the previously-added list, and removal
        /// is never allowed.
        /// </summary>
        public void UpdateAddedWeapons()
        {
            var updatedList = new List<PassengerWeaponJourneyViewModel>();
            foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
            {
                var weaponJourney = new PassengerWeaponJourneyViewModel()
                {
                    ArrivalStation = journey.ArrivalStation,
                    DepartureStation = journey.DepartureStation,
                    JourneyKey = journey.Journey.SellKey,
                };

                // Weapon journeys are matched on the two stations only; JourneyKey plays no part
                // here.
                var matchingJourney = PurchasedWeaponJourneys.FirstOrDefault(w =>
                    w.ArrivalStation == weaponJourney.ArrivalStation && w.DepartureStation == weaponJourney.DepartureStation);

                foreach (var segment in journey.Journey.Segments.Items)
                {
                    foreach (var passengerSegment in segment.PassengerSegments)
                    {
                        // Only passenger segments with at least one code in WeaponsSsrList are
                        // processed.
                        if (!passengerSegment.Ssrs.Any(x => WeaponsSsrList.Contains(x.SsrCode))) continue;
                        // Limits the matched journey's purchased weapons to this passenger and
                        // segment.
                        var allPurchasedWeapon = matchingJourney.PassengerWeapons.SelectMany(pbj => pbj.PurchasedWeapons.Where(weapon =>
                            pbj.PassengerKey == passengerSegment.PassengerKey &&
                            weapon.SegmentKey == segment.SellKey)).ToList();
                        var availableWeapons = new PassengerWeaponsViewModel(weaponJourney)
                        {
                            PassengerKey = passengerSegment.PassengerKey
                        };

                        foreach (var ssr in passengerSegment.Ssrs.Where(x => WeaponsSsrList.Contains(x.SsrCode)))
                        {
                            // Supplies the display name; when the detail or its Name is null, the
                            // SSR code is shown instead.
                            var ssrDetail = AncillaryManager.Instance.GetSsrDetail(ssr.SsrCode);
                            var weaponSelection = new WeaponSelectionViewModel()
                            {
                                Cost = _weaponSsrPrices?[ssr.SsrCode] ?? 0m,
                                SsrCode = ssr.SsrCode,
                                SsrKey = ssr.SsrKey,
                                DisplayName = ssrDetail?.Name?? ssr.SsrCode,
                                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                SegmentKey = segment.SellKey,
                                CanBeRemoved = false
                            };
                            // An SSR counts as purchased when a purchased weapon has both the same
                            // SsrKey and the same SsrCode. Otherwise it is treated as previously
                            // added.
                            if (allPurchasedWeapon.Any(y => y.SsrKey == ssr.SsrKey && y.SsrCode == ssr.SsrCode))
                            {
                                weaponSelection.PurchasedCount = ssr.Count;
                                availableWeapons.PurchasedWeapons.Add(weaponSelection);
                            }
                            else
                            {
                                weaponSelection.PreviouslyAddedCount = ssr.Count;
                                availableWeapons.PreviouslyAddedWeapons.Add(weaponSelection);
                            }
                        }
                        weaponJourney.PassengerWeapons.Add(availableWeapons);
                    }
                }
                updatedList.Add(weaponJourney);
            }
            // The assignment has to precede the conversion, which reads this property.
            // buildWeaponJourneys then runs once both properties are updated.
            PreviouslyAddedWeaponJourneys = updatedList;
            PurchasedWeapons = convertWeaponToPassengerSsrAvailability(PreviouslyAddedWeaponJourneys);
            buildWeaponJourneys();
        }

        /// <summary>
        /// Flattens bag journeys into one list per journey, with one PassengerSsrAvailability per
        /// bag selection.
        /// </summary>
        private List<List<PassengerSsrAvailability>> convertBagsToPassengerSsrAvailability(List<PassengerBagJourneyViewModel> purchasedBagsJourney)
        {
            var journeysSsr = new List<List<PassengerSsrAvailability>>();
            // Iterates the mapper's result rather than the argument list itself.
            foreach (var journeyCopy in _dataMapper.Map<List<PassengerBagJourneyViewModel>>(purchasedBagsJourney))
            {
                var convertedPassengerSsrAvailabilities = new List<PassengerSsrAvailability>();
                foreach (var passengerSsr in journeyCopy.PassengerBags)
                {
                    // Previously added bags are listed first, then purchased ones, and both use
                    // the same conversion.
                    var list = new List<BagSelectionViewModel>();
                    list.AddRange(passengerSsr.PreviouslyAddedBags);
                    list.AddRange(passengerSsr.PurchasedBags);
                    foreach (var bag in list)
                    {
                        // Falls back to the SSR code when no detail or name is found.
                        var ssrDetail = AncillaryManager.Instance.GetSsrDetail(bag.SsrCode);
                        convertedPassengerSsrAvailabilities.Add(new PassengerSsrAvailability
                        {
                            SsrCode = bag.SsrCode,
                            PassengerKey = passengerSsr.PassengerKey,
                            Price = bag.Cost,
                            SsrKey = bag.SsrKey,
                            DisplayName = ssrDetail?.Name ?? bag.SsrCode
                        });
                    }
                }
                // One list is added per input journey, in order, even when it is empty. Outer
                // indices therefore line up with the journeys.
                journeysSsr.Add(convertedPassengerSsrAvailabilities);
            }

            return journeysSsr;
        }

        /// <summary>
        /// Same flattening as for bags, applied to weapon selections.
        /// </summary>
        private List<List<PassengerSsrAvailability>> convertWeaponToPassengerSsrAvailability(List<PassengerWeaponJourneyViewModel> purchasedWeaponsJourney)
        {
            var journeysSsr = new List<List<PassengerSsrAvailability>>();
            foreach (var journeyCopy in _dataMapper.Map<List<PassengerWeaponJourneyViewModel>>(purchasedWeaponsJourney))
            {
                var convertedPassengerSsrAvailabilities = new List<PassengerSsrAvailability>();
                foreach (var passengerSsr in journeyCopy.PassengerWeapons)
                {
                    var list = new List<WeaponSelectionViewModel>();
                    list.AddRange(passengerSsr.PreviouslyAddedWeapons);
                    list.AddRange(passengerSsr.PurchasedWeapons);
                    foreach (var weapon in list)
                    {
                        var ssrDetail = AncillaryManager.Instance.GetSsrDetail(weapon.SsrCode);
                        convertedPassengerSsrAvailabilities.Add(new PassengerSsrAvailability
                        {
                            SsrCode = weapon.SsrCode,
                            PassengerKey = passengerSsr.PassengerKey,
                            Price = weapon.Cost,
                            SsrKey = weapon.SsrKey,
                            DisplayName = ssrDetail?.Name ?? weapon.SsrCode
                        });
                    }
                }
                // As with bags, each input journey yields exactly one list, in the same order.
                journeysSsr.Add(convertedPassengerSsrAvailabilities);
            }
            return journeysSsr;
        }

        /// <summary>
        /// Flattens priority check-ins per journey. Previously added entries come from
        /// previousList, and purchased entries come from the purchasedList journey with the same
        /// JourneyKey.
        /// </summary>
        private List<List<PassengerSsrAvailability>> convertPriorityCheckInsToPassengerSsrAvailability(List<PassengerPriorityCheckinJourneyViewModel> previousList, List<PassengerPriorityCheckinJourneyViewModel> purchasedList)
        {
            var journeysSsr = new List<List<PassengerSsrAvailability>>();
            // A null argument yields an empty outer list rather than an exception.
            if (purchasedList == null || previousList == null)
            {
                return journeysSsr;
            }

            foreach (var priorityCheckInJourney in previousList)
            {
                // Here the journeys are matched on JourneyKey alone.
                var matchingJourney = purchasedList.FirstOrDefault(pItem => pItem.JourneyKey == priorityCheckInJourney.JourneyKey);
                List<PassengerSsrAvailability> convertedPassengerSsrAvailabilities = new List<PassengerSsrAvailability>();
                // A journey produces a list only when both it and its match have passenger data.
                // Skipped journeys add nothing, so outer indices may not line up with
                // previousList.
                if (priorityCheckInJourney?.PassengerPriorityCheckIns != null)
                {
                    if (matchingJourney?.PassengerPriorityCheckIns != null)
                    {
                        foreach (var passengerSsr in priorityCheckInJourney.PassengerPriorityCheckIns)
                        {
                            if (passengerSsr?.PreviouslyAddedPriorityCheckIns != null)
                            {
                                foreach (var priorityWeapon in passengerSsr.PreviouslyAddedPriorityCheckIns)
                                {
                                    convertedPassengerSsrAvailabilities.Add(new PassengerSsrAvailability
                                    {
                                        SsrCode = priorityWeapon.SsrCode,
                                        PassengerKey = passengerSsr.PassengerKey,
                                        Price = priorityWeapon.Cost,
                                        SsrKey = priorityWeapon.SsrKey,
                                        DisplayName = SsrDisplayNames["PRIO"]
                                    });
                                }
                            }
                        }
                        foreach (var passengerSsr in matchingJourney.PassengerPriorityCheckIns)
                        {
                            // Purchased entries are included only for checked-in passengers.
                            // Previously added entries carry no such check here, as the update
                            // method already filtered them.
                            if (CheckInManager.Instance.IsPassengerCheckedIn(passengerSsr.PassengerKey))
                            {
                                if (passengerSsr?.PurchasedPriorityCheckIns != null)
                                {
                                    foreach (var priorityWeapon in passengerSsr.PurchasedPriorityCheckIns)
                                    {
                                        convertedPassengerSsrAvailabilities.Add(new PassengerSsrAvailability
                                        {
                                            SsrCode = priorityWeapon.SsrCode,
                                            PassengerKey = passengerSsr.PassengerKey,
                                            Price = priorityWeapon.Cost,
                                            SsrKey = priorityWeapon.SsrKey,
                                            DisplayName = SsrDisplayNames["PRIO"]
                                        });
                                    }
                                }
                            }
                        }
                        // Added only inside the guarded branch, so an unmatched journey
                        // contributes no empty list.
                        journeysSsr.Add(convertedPassengerSsrAvailabilities);
                    }
                }
            }
            // The result has at most one list per journey in previousList.
            return journeysSsr;
        }
    }
}
