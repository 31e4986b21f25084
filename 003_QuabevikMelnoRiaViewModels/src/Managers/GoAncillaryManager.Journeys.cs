/*
 * Builds per-journey, per-passenger view models for excess bags, priority check-in and weapons
 * from the shared SSR availability that AncillaryManager holds, and resets this manager's
 * ancillary state. Each builder walks the journeys in SsrAvailability.JourneySsrs and the
 * booking's passengers, looks up each passenger's availability per SSR code, and turns it into
 * selection items. It then layers previously added and purchased items onto each passenger row and
 * replaces the bound journeys property in one assignment. The price helpers flatten all journeys'
 * SSRs into a code-to-price dictionary; the bag variant caches its result in
 * SsrBagPricesContainer, which Clear empties so prices are recomputed.
 */
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Prism;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {

        #region Public Methods

        /// <summary>
        /// Builds the Bag Journeys objects for view binding
        /// </summary>
        private void buildBagJourneys()
        {
            // Availability comes from the AncillaryManager singleton, so it must be loaded before
            // this runs; a null SsrAvailability would throw on JourneySsrs.
            var ssrAvailability = AncillaryManager.Instance.SsrAvailability;

            // In the check-in flow only passengers whose keys CheckInManager holds get
            // rows; every other flow lists all booking passengers. The query is deferred, so it
            // runs again for each journey.
            var passengerList = BookingManager.Instance.Flow != BookingManager.Flows.CheckIn ?
                BookingManager.Instance.PassengersModel.Passengers : BookingManager.Instance.PassengersModel.Passengers.Where(
                    x => CheckInManager.Instance.PassengerKeys.Any(paxKey => paxKey == x.PassengerKey));

            var journeys = new List<PassengerBagJourneyViewModel>();

            foreach (SsrByJourney ssrByJourney in ssrAvailability.JourneySsrs)
            {
                // IndexOf gives the zero-based position used for the "Flight n" label and for the
                // previously added and purchased lookups. For the second journey it gives 1, so
                // the label reads "Flight 2".
                var journeyIndex = ssrAvailability.JourneySsrs.IndexOf(ssrByJourney);

                var ssrJourney = new PassengerBagJourneyViewModel
                {
                    ArrivalStation = ssrByJourney.JourneyDetails?.Destination,
                    DepartureStation = ssrByJourney.JourneyDetails?.Origin,
                    JourneyKey = ssrByJourney.JourneyKey
                };

                var passengerBagsCollection = new ObservableCollection<PassengerBagsViewModel>();

                foreach (var passenger in passengerList)
                {
                    // A new row is built per passenger per journey, so one passenger appears once
                    // in each journey they travel.
                    var passenger1 = new PassengerBagsViewModel(ssrJourney, passenger, true)
                    {
                        SubHeaderLabelText = string.Format("Select excess baggage for Flight {0}", journeyIndex + 1) ?? string.Empty
                    };

                    var baggageSelection = new List<BagSelectionViewModel>();

                    // Only SSR codes listed in BagSsrList become bag options; other SSRs on the
                    // journey are ignored.
                    foreach (SsrDetail ssrDetail in ssrByJourney.Ssrs.Where(s => BagSsrList.Contains(s.SsrCode)))
                    {
                        // A passenger without an entry for this SSR simply gets no option for it;
                        // that is not an error.
                        if (ssrDetail.PassengersAvailability.ContainsKey(passenger1.PassengerKey))
                        {
                            var ssrItem = ssrDetail.PassengersAvailability[passenger1.PassengerKey];
                            var bag = PaxSsrAvailabilityToBagSelection(ssrItem);
                            if (bag != null)
                            {
                                // A per-passenger limit of 0 is treated as unlimited. A limit of 3
                                // gives MaximumCount 3, and 0 gives int.MaxValue.
                                bag.MaximumCount = (ssrDetail.LimitPerPassenger == 0) ? int.MaxValue : ssrDetail.LimitPerPassenger;
                                var country = BookingManager.Instance?.Booking?.SelectedOriginStation?.CountryCode;
                                var destinationStation = BookingManager.Instance?.Booking?.SelectedDestinationStation?.CountryCode;
                                string Origin = BookingManager.Instance?.BookingDetail?.CheckInJourneys[0]?.Origin;
                                string Destination = BookingManager.Instance?.BookingDetail?.CheckInJourneys[0]?.Destination;

                                if (Origin != null)
                                {
                                    if (country == null)
                                    {
                                        country = ResourcesManager.Instance?.Stations?.Where(u => u.IATACode == Origin)?.FirstOrDefault()?.CountryCode;
                                    }
                                    if (Destination != null)
                                    {
                                        destinationStation = ResourcesManager.Instance?.Stations?.Where(u => u.IATACode == Destination)?.FirstOrDefault()?.CountryCode;
                                    }
                                }
                                baggageSelection.Add(bag);
                            }
                        }
                    }
                    // Sorts options by their position in BagSsrList, comparing codes
                    // case-insensitively. A code not found there gets index -1 and sorts first.
                    // OrderBy is stable, so ties keep the order in which they were added.
                    baggageSelection = baggageSelection.ToList().OrderBy(b => BagSsrList.FindIndex(x => x?.ToUpper() == b.SsrCode?.ToUpper())).ToList();
                    passenger1.AvailableBags = baggageSelection;
                    // Both calls get the row after AvailableBags is set, so previously added and
                    // purchased bags are applied onto the final option list.
                    addPreviouslyAddedBags(journeyIndex, passenger.PassengerKey, passenger1);
                    addPurchasedBags(journeyIndex, passenger.PassengerKey, passenger1);
                    passengerBagsCollection.Add(passenger1);
                }

                // A journey is kept only if its first passenger row has at least one bag option.
                // With no passengers FirstOrDefault returns null, the lifted comparison is false,
                // and the journey is dropped.
                if (passengerBagsCollection.FirstOrDefault()?.AvailableBags.Count > 0)
                {
                    ssrJourney.PassengerBags = passengerBagsCollection;
                    journeys.Add(ssrJourney);
                }
            }

            // The whole list is replaced in one assignment rather than mutated, so bindings see a
            // single change.
            BagJourneys = journeys;
        }

        /// <summary>
        /// Builds the Priority CheckIn Journeys objects for view binding
        /// </summary>
        private void buildPriorityCheckInJourneys()
        {
            var ssrAvailability = AncillaryManager.Instance.SsrAvailability;
            var passengersModel = BookingManager.Instance.PassengersModel;

            List<PassengerPriorityCheckinJourneyViewModel> journeys = new List<PassengerPriorityCheckinJourneyViewModel>();

            foreach (SsrByJourney ssrByJourney in ssrAvailability.JourneySsrs)
            {
                var journeyIndex = ssrAvailability.JourneySsrs.IndexOf(ssrByJourney);

                var ssrJourney = new PassengerPriorityCheckinJourneyViewModel
                {
                    ArrivalStation = ssrByJourney.JourneyDetails?.Destination,
                    DepartureStation = ssrByJourney.JourneyDetails?.Origin,
                    JourneyKey = ssrByJourney.JourneyKey,
                    AvailablePriorityCheckIns = DeterminePriorityCheckInAvailability(ssrByJourney.JourneyKey)
                };

                var priorityCheckInsCollection = new ObservableCollection<PassengerPriorityCheckInsViewModel>();

                foreach (var passenger in passengersModel.Passengers)
                {
                    // Unlike bags and weapons, this filters on checked-in status in every flow,
                    // not just on the check-in passenger keys.
                    if (CheckInManager.Instance.IsPassengerCheckedIn(passenger.PassengerKey))
                    {
                        var passenger1 = new PassengerPriorityCheckInsViewModel(ssrJourney, passenger, true)
                        {
                            SubHeaderLabelText = _goResources.GetString("SelectPriorityBoardingText")
                        };

                        var priorityCheckinSelection = new List<PriorityCheckInSelectionViewModel>();

                        // Only SSRs whose code equals PriorityBaggageCode produce priority
                        // check-in options.
                        foreach (SsrDetail ssrDetail in ssrByJourney.Ssrs.Where(s => s.SsrCode == PriorityBaggageCode))
                        {
                            if (ssrDetail.PassengersAvailability.ContainsKey(passenger1.PassengerKey))
                            {
                                var ssrItem = ssrDetail.PassengersAvailability[passenger1.PassengerKey];
                                var priorityCheckIns = PaxSsrAvailabilityToPriorityCheckInSelection(ssrItem);

                                // Here too a limit of 0 means unlimited (int.MaxValue); otherwise
                                // the per-passenger limit is used as is.
                                priorityCheckIns.MaximumCount = (ssrDetail.LimitPerPassenger == 0) ? int.MaxValue : ssrDetail.LimitPerPassenger;
                                priorityCheckinSelection.Add(priorityCheckIns);
                            }
                        }

                        passenger1.AvailablePriorityCheckIns = priorityCheckinSelection;

                        // Previously added items are applied before purchased ones, and both only
                        // after the available options are set.
                        addPreviouslyAddedCheckIns(journeyIndex, passenger.PassengerKey, passenger1);
                        addPurchasedPriorityCheckIns(journeyIndex, passenger.PassengerKey, passenger1);

                        priorityCheckInsCollection.Add(passenger1);
                    }
                }
                ssrJourney.PassengerPriorityCheckIns = priorityCheckInsCollection;

                // Every journey is added even when no passenger is checked in, in which case its
                // collection is empty.
                journeys.Add(ssrJourney);
            }

            PriorityCheckInJourneys = journeys;
        }

        /// <summary>
        /// Checks if the available flag is not null
        /// </summary>
        /// <param name="journeyKey">The journey key for which we want to determine availability</param>
        /// <returns></returns>
        public int DeterminePriorityCheckInAvailability(string journeyKey)
        {
            // Takes the first journey with the matching key, then its first SSR with the priority
            // code. A missing journey, missing SSR or null Ssrs list makes result null.
            var result = AncillaryManager.Instance.SsrAvailability.JourneySsrs.FirstOrDefault(w => w.JourneyKey == journeyKey)?.Ssrs?.FirstOrDefault(o => o.SsrCode == PriorityBaggageCode);
            if(result != null)
            {
                if (result.Available != null)
                {
                    // Only a positive count is returned. For example, Available 5 returns 5, while
                    // null, 0 or -1 all return 0.
                    if (result.Available > 0)
                    {
                        return result.Available.Value;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the Weapon Journeys objects for view binding
        /// </summary>
        private void buildWeaponJourneys()
        {
            var ssrAvailability = AncillaryManager.Instance.SsrAvailability;

            // Same passenger selection as for bags: check-in passenger keys in the check-in flow,
            // all passengers otherwise.
            var passengerList = BookingManager.Instance.Flow != BookingManager.Flows.CheckIn ?
                BookingManager.Instance.PassengersModel.Passengers : BookingManager.Instance.PassengersModel.Passengers.Where(x => CheckInManager.Instance.PassengerKeys.Any(paxKey =>
                paxKey == x.PassengerKey));

            var journeys = new List<PassengerWeaponJourneyViewModel>();

            foreach (SsrByJourney ssrByJourney in ssrAvailability.JourneySsrs)
            {
                var journeyIndex = ssrAvailability.JourneySsrs.IndexOf(ssrByJourney);

                // showJourney is set back to true for each passenger. A passenger who lacks
                // availability for a weapon SSR is left out of the collection.
                var showJourney = true;

                var ssrJourney = new PassengerWeaponJourneyViewModel
                {
                    ArrivalStation = ssrByJourney.JourneyDetails?.Destination,
                    DepartureStation = ssrByJourney.JourneyDetails?.Origin,
                    JourneyKey = ssrByJourney.JourneyKey
                };

                var passengerWeaponsCollection = new ObservableCollection<PassengerWeaponsViewModel>();

                // Passengers whose title key matches a title in the child weight category are
                // removed, so children never get weapon rows.
                if (passengerList != null && passengerList.Any())
                {

                    var childTitle = ResourcesManager.Instance.Titles.Where(x => x.WeightCategory == WeightCategory.Child).ToList();

                    // ToList materializes the filter and reassigns passengerList, so later
                    // journeys reuse this fixed list instead of re-running the deferred check-in
                    // query. Filtering again on each journey gives the same result.
                    passengerList = passengerList.Where(x =>
                    !childTitle.Any(y => y.TitleKey == x.Name.Title)).ToList();
                }
                foreach (var passenger in passengerList)
                {

                    showJourney = true;
                    var passenger1 = new PassengerWeaponsViewModel(ssrJourney, passenger, true);

                    var weaponSelection = new List<WeaponSelectionViewModel>();

                    // Only SSR codes in WeaponsSsrList are considered. One missing availability
                    // entry among them is enough to hide the passenger for this journey.
                    foreach (SsrDetail ssrDetail in ssrByJourney.Ssrs.Where(s => WeaponsSsrList.Contains(s.SsrCode)))
                    {
                        if (!ssrDetail.PassengersAvailability.ContainsKey(passenger1.PassengerKey))
                        {
                            showJourney = false;
                        }
                        else
                        {
                            var ssrItem = ssrDetail.PassengersAvailability[passenger1.PassengerKey];
                            // The passenger name is mapped to a NameViewModel and passed into the
                            // selection item.
                            var weapon = PaxSsrAvailabilityToWeaponSelection(ssrItem, _dataMapper.Map<NameViewModel>(passenger.Name));
                                
                            weapon.MaximumCount = (ssrDetail.LimitPerPassenger == 0) ? int.MaxValue : 1;
                            weapon.DisplayName = ssrDetail.Name;
                            weaponSelection.Add(weapon);
                        }
                    }
                    // Weapon options are shown cheapest first.
                    weaponSelection = weaponSelection.OrderBy(b => b.Cost).ToList();
                    passenger1.AvailableWeapons = weaponSelection;
                    // Previously added and purchased weapons are applied even to a row that is
                    // then hidden, but only shown rows reach the bound collection.
                    addPreviouslyAddedWeapons(journeyIndex, passenger.PassengerKey, passenger1);
                    addPurchasedWeapons(journeyIndex, passenger.PassengerKey, passenger1);
                    if (showJourney)
                    {
                        passengerWeaponsCollection.Add(passenger1);
                    }
                }

                ssrJourney.PassengerWeapons = passengerWeaponsCollection;

                // Like priority check-in, each journey is kept even if no passenger row passed the
                // filters.
                journeys.Add(ssrJourney);
            }

            WeaponJourneys = journeys;
        }

        /// <summary>
        /// Clears the Bag Journeys
        /// </summary>
        public override void Clear()
        {
            // Clears the journey, previously added and purchased collections for every ancillary
            // type handled by this manager, not only bags, along with seat selections.
            BagJourneys.Clear();
            PreviouslyAddedBagJourneys.Clear();
            PurchasedBags.Clear();
            PurchasedBagJourneys.Clear();
            SsrBagPricesContainer.Clear();
            MealsSegments.Clear();
            PreviouslyAddedMealsJourneys.Clear();
            PurchasedMealsSegments.Clear();
            PurchasedMeals.Clear();
            MealsSegmentIndex = 0;
            WeaponJourneys.Clear();
            PreviouslyAddedWeaponJourneys.Clear();
            PurchasedWeaponJourneys.Clear();
            PurchasedWeapons.Clear();
            PriorityCheckInJourneys.Clear();
            PreviouslyAddedPriorityCheckInJourneys.Clear();
            PurchasedPriorityCheckIns.Clear();
            PurchasedPriorityCheckInJourneys.Clear();
            BoughtCabinUpgrades.Clear();
            IsCabinUpgradeChecked = false;
            CountDiscountedFreeUpgrades = null;
            // The purchased data is fetched again right after its collections are emptied. The
            // initialized flag is set to false afterwards, so it is false after Clear whatever the
            // fetch did to it.
            GetPurchasedPriorityCheckIns();

            _isPurchasedPriorityCheckInsInitialized = false;
            _isPurchasedWeaponsInitialized = false;
            _isPurchasedBagsInitialized = false;
            PreviouslyAssignedSeats.Clear();
            CommittedPurchasedSeats.Clear();
            UnassignedSeats.Clear();
            SelectedSeats.Clear();
            CancelProtectJourneys.Clear();
            PreviouslyAddedCancelProtectJourneys.Clear();
            PurchasedCancelProtect.Clear();
            PurchasedCancelProtectJourneys.Clear();
            
            // Same order for cancel protection: clear, fetch purchased, then reset the initialized
            // flag.
            GetPurchasedCancelProtect();
            _isPurchasedCancelProtectInitialized = false;
            PaidLoungeSegments.Clear();
            PreviouslyAddedPaidLoungeSegments.Clear();
            PurchasedPaidLounge.Clear();
            PurchasedPaidLoungeSegments.Clear();
            GetPurchasedPaidLounge();
            _isPurchasedPaidLoungeInitialized = false;
            PBJourneys.Clear();
            PreviouslyAddedPBJourneys.Clear();
            PurchasedPB.Clear();
            PurchasedPBJourneys.Clear();

            // PB follows the same clear, fetch, then reset-flag sequence as the other ancillaries.
            GetPurchasedPB();
            _isPurchasedPBInitialized = false;
        }

        #endregion


        #region Private Helper(s)

        /// <summary>
        /// Populates the collected SSR pricing from loaded flights into a dictionary.
        /// </summary>
        /// <param name="ssrPriceDictionary">Target dictionary to work with</param>
        /// <param name="ssrList">The SSR codes list to be populated for</param>
        private void populateSsrPrices(Dictionary<string, decimal> ssrPriceDictionary, List<string> ssrList)
        {
            // clear out the dictionary to re-initiate its data
            ssrPriceDictionary.Clear();

            // Flattens the SSRs of all journeys into one list, so a code's price may come from any
            // journey.
            var ssrDetails = AncillaryManager.Instance.SsrAvailability.JourneySsrs.SelectMany(jSsr => jSsr.Ssrs).ToList();

            // Each code in ssrList gets an entry, 0 when no non-zero price exists. A code listed
            // twice makes Dictionary.Add throw ArgumentException.
            foreach (var itemSsr in ssrList)
            {
                decimal price = 0M;

                foreach (var ssrDetail in ssrDetails.Where(jSsr => jSsr.SsrCode == itemSsr))
                {
                    // Stops scanning further SSR details once a non-zero price has been found in
                    // an earlier one.
                    if (price != 0M)
                    {
                        break;
                    }

                    foreach (var availableSsrPax in ssrDetail.PassengersAvailability)
                    {
                        // SSR price is equal across all selected flights and passengers
                        if (availableSsrPax.Value.Price != 0M)
                        {
                            // The first non-zero passenger price wins. For example, passenger
                            // prices 0 then 25 for a code give 25.
                            price = availableSsrPax.Value.Price;
                            break;
                        }
                    }
                }

                ssrPriceDictionary.Add(itemSsr, price);
            }
        }

        /// <summary>
        /// Populates the collected Bag SSR pricing from loaded flights into a dictionary.
        /// </summary>
        /// <param name="ssrPriceDictionary">Target dictionary to work with</param>
        /// <param name="ssrList">The SSR codes list to be populated for</param>
        private void populateBagSsrPrices(Dictionary<string, decimal> ssrPriceDictionary, List<string> ssrList)
        {
            // clear out the dictionary to re-initiate its data
            ssrPriceDictionary.Clear();

            // The flattened list is built even when the cache branch below is taken and it goes
            // unused.
            var ssrDetails = AncillaryManager.Instance.SsrAvailability.JourneySsrs.SelectMany(jSsr => jSsr.Ssrs).ToList();

            if (SsrBagPricesContainer.Any()) // SSR prices may be cached in addition to availability data
            {
                // On the cached path every cached entry is copied whatever ssrList contains, so
                // the result matches the list the cache was first built from.
                foreach (var bag in SsrBagPricesContainer)
                {
                    if (!ssrPriceDictionary.Any(s => s.Key == bag.Key))
                    {
                        ssrPriceDictionary.Add(bag.Key, bag.Value);
                    }
                }
            }
            else
            {
                foreach (var itemSsr in ssrList)
                {
                    decimal price = 0M;

                    // Each matching SSR detail overwrites price with its first passenger's price,
                    // zero included, so the last matching detail that has any passenger decides
                    // the value.
                    foreach (var ssrDetail in ssrDetails.Where(jSsr => jSsr.SsrCode == itemSsr))
                    {
                        foreach (var availableSsrPax in ssrDetail.PassengersAvailability)
                        {
                            price = availableSsrPax.Value.Price;
                            break;
                        }
                    }
                    // The price is stored in the cache as well, so later calls take the cached
                    // branch until Clear empties SsrBagPricesContainer. A code listed twice makes
                    // Add throw here.
                    SsrBagPricesContainer.Add(itemSsr, price);
                    ssrPriceDictionary.Add(itemSsr, price);
                }
            }
        }

        #endregion
    }
}
