/*
 * Keeps the booking's already bought meals, assigned seats and cabin upgrades in step with the
 * booking and check-in data, and loads server meal and bag codes and names to replace the built-in
 * ones. Meals are rebuilt per flight leg from the passengers' SSRs and flattened into per-leg SSR
 * lists. Seat results from the seat service are merged into a list of previously assigned seats
 * without duplicates; that list is converted before the check-in auto-assign call. Cabin upgrades
 * are read from passenger fees and held in the shared booking cart, where a zero amount marks a
 * free upgrade. Failures in most steps are reported and swallowed, so callers keep the earlier
 * state.
 */
using System;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Prism.Ioc;
using MelnoRia.Services.DllCode.MobileServices.Models;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Services.Interfaces;
using System.Collections.ObjectModel;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Services.Helpers;

#region GoSeatMap
namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {
        #region Meals
        /// <summary>
        /// Rebuilds the bought meals of every checked-in passenger, one entry per flight leg of
        /// each check-in journey, then derives PurchasedMeals from the result. If any step throws,
        /// for example a meal code missing from the price or display name dictionaries, the
        /// exception is reported and neither property is changed.
        /// </summary>
        public void UpdateAddedMeals()
        {
            try
            {
                var mealJourneys = new List<PassengerMealsSegmentViewModel>();

                foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    foreach (var segment in checkInJourney.Journey.Segments.Items)
                    {
                        // A segment with legs A to B and B to C yields two entries, so meals are
                        // grouped by leg, not by segment.
                        foreach (var arrivalDeparture in GetAllArrivalDepartureByJourneyType(segment))
                        {
                            var passengerMealsSegmentViewModel = new PassengerMealsSegmentViewModel()
                            {
                                ArrivalStation = arrivalDeparture.ArrivalStation,
                                DepartureStation = arrivalDeparture.DepartureStation,
                                MarketInfo = new MarketInformation()
                                {
                                    DepartureDate = arrivalDeparture.STD
                                }
                            };

                            foreach (var passengerSegment in segment.PassengerSegments)
                            {
                                // Passengers with no SSRs or not yet checked in get no entry on
                                // this leg, so the leg entry can hold fewer passengers than the
                                // booking.
                                if (passengerSegment.Ssrs.Any() && CheckInManager.Instance.IsPassengerCheckedIn(passengerSegment.PassengerKey))
                                {
                                    // The leg key comes from the SSR availability leg with the
                                    // same origin and destination; when none matches or LegSsrs is
                                    // null, the key is empty.
                                    var legseg = AncillaryManager.Instance.SsrAvailability.LegSsrs?.FirstOrDefault(w => w.LegDetails.Origin == arrivalDeparture.DepartureStation && w.LegDetails.Destination == arrivalDeparture.ArrivalStation);

                                    var passengerMeals = new PassengerMealsViewModel(passengerMealsSegmentViewModel, null, false)
                                    {
                                        PassengerKey = passengerSegment.PassengerKey,
                                        LegKey = legseg?.LegKey ?? string.Empty
                                    };
                                    // Only SSRs whose code is in the current meal code list and
                                    // whose market matches this leg's stations count as meals of
                                    // this leg.
                                    foreach (var purcMeal in passengerSegment.Ssrs.Where(s => ((MealsSsrList.Contains(s.SsrCode)) && (s.Market.Destination == passengerMealsSegmentViewModel.ArrivalStation &&
                                       s.Market.Origin == passengerMealsSegmentViewModel.DepartureStation))))
                                    {
                                        passengerMeals.PreviouslyAddedMeals.Add(new MealsSelectionViewModel
                                        {
                                            Cost = _mealsSsrPrices?[purcMeal.SsrCode] ?? decimal.Zero,
                                            PreviouslyAddedCount = purcMeal.Count,
                                            SsrCode = purcMeal.SsrCode,
                                            SsrKey = purcMeal.SsrKey,
                                            DisplayName = MealsSsrDisplayNames[purcMeal.SsrCode],
                                            CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency
                                        });
                                    }

                                    passengerMealsSegmentViewModel.PassengerMeals.Add(passengerMeals);
                                }


                            }
                            mealJourneys.Add(passengerMealsSegmentViewModel);
                        }
                    }
                }
                // The leg list must be set before the conversion, which reads this property; both
                // keep the same leg order.
                PreviouslyAddedMealsJourneys = mealJourneys;
                PurchasedMeals = convertMealsToPassengerSsrAvailability(PreviouslyAddedMealsJourneys);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }

        }
        #endregion

        #region seats
        /// <summary>
        /// Merges each seat in turn through the single-seat overload, so duplicates within the
        /// given list are dropped as well.
        /// </summary>
        public virtual void AddToPreviouslyAssignedSeats(List<GoPassengerSeat> paxSeats)
        {
            foreach (var paxSeat in paxSeats)
            {
                AddToPreviouslyAssignedSeats(paxSeat);
            }
        }
        /// <summary>
        /// Two entries count as the same only when passenger, seat designator, seat key and both
        /// stations all match; the same seat for the same passenger on another leg is kept as a
        /// separate entry.
        /// </summary>
        public virtual void AddToPreviouslyAssignedSeats(GoPassengerSeat paxSeat)
        {
            //  if the passenger is not already present in the previously assigned list, lets add the pax to the list
            var thisPaxEntryInPreviousList = PreviouslyAssignedSeats.Find((ps) =>
            {
                return ps.PassengerKey == paxSeat.PassengerKey &&
                ps.UnitDesignator == paxSeat.UnitDesignator &&
                ps.UnitKey == paxSeat.UnitKey &&
                ps.ArrivalStation == paxSeat.ArrivalStation &&
                ps.DepartureStation == paxSeat.DepartureStation;
            });
            if (thisPaxEntryInPreviousList == null)
            {
                PreviouslyAssignedSeats.Add(paxSeat);
            }
        }
        #endregion

        #region CabinUpgrade
        /// <summary>
        /// Appends to BoughtCabinUpgrades without clearing it, so calling this twice with the same
        /// data adds each segment twice.
        /// </summary>
        public void SetUpCabinUpgrades(List<Journey> journeys)
        {
            // Takes the cabin upgrade fees of every passenger. Each one's flight reference marks a
            // segment that counts as having a bought cabin upgrade.
            IEnumerable<PassengerFee> passengerFees = BookingManager.Instance?.Passengers?.SelectMany(x => x.Value.Fees).Where(x => x.Code == CabinUpgradeCode);
            // The fee sequence is null when the booking manager or its passengers are null; with
            // no upgrade fees or no journeys nothing is added.
            if (passengerFees == null || !passengerFees.Any() || journeys == null)
            {
                return;
            }

            var paxCabinFlightReferences = passengerFees.Select(x => x.FlightReference);

            // A segment is chosen when its flight reference equals that of any upgrade fee; one
            // segment matched by several fees is still added once, since the filter runs over
            // segments.
            var segments = journeys.SelectMany(x => x.Segments?.Items)?.Where(x => paxCabinFlightReferences.Contains(x.FlightReference));
            if (segments != null)
            {
                foreach (var segment in segments)
                {
                    if (segment.Designator is not null)
                    {
                        // Segments without a designator are skipped, as the stations come from it.
                        BoughtCabinUpgrades.Add(new GoUpgradeCabinSegmentViewModel() { DepartureStation = segment.Designator.Origin, ArrivalStation = segment.Designator.Destination });
                    }
                }
            }
        }

        /// <summary>
        /// Set while the cabin upgrades chosen on the upgrade page are still to be checked and
        /// their fee added to the cart.
        /// </summary>
        public bool IsCabinUpgradeChecked { get; set; }

        /// <summary>
        /// How many cabin upgrades were added free (discounted); null when none are tracked.
        /// </summary>
        public int? CountDiscountedFreeUpgrades { get; set; }

        /// <summary>
        /// The booking's cart, which holds the cabin upgrades added and their fee.
        /// </summary>
        public global::MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart.ShoppingCart ShoppingCart => BookingManager.Instance.ShoppingCart;

        /// <summary>
        /// Sets the cabin upgrade fee of the cart.
        /// </summary>
        public void AddFeeCabinUpgrade(decimal amount)
        {
            ShoppingCart.CabinUpgradeFeeTotal = amount;
        }

        /// <summary>
        /// Adds the cabin upgrade of the segment to the cart with a zero fee.
        /// </summary>
        public void AddCabinUpgrade(Segment segment, int journeyIndex, string upgradeKey)
        {
            ShoppingCart.Cabins.Add(new global::MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart.CabinUpgradeAdded
            {
                // The zero amount is what UndoDiscountedAdd later uses to find and remove these
                // free entries.
                CabinKey = upgradeKey,
                SegmentKey = segment.SellKey,
                JourneyIndex = journeyIndex,
                Amount = 0
            });
        }

        /// <summary>
        /// The fees of the cabin upgrades in the cart on the segments of the journey.
        /// </summary>
        public decimal GetCabinUpgradeDueAmount(Journey journey)
        {
            // Cart entries are tied to the journey by segment sell key; for example two entries on
            // its segments with amounts 0 and 500 give 500, and entries for other journeys are not
            // counted.
            return ShoppingCart.Cabins.Where(x => journey.Segments.Items.Any(s => s.SellKey == x.SegmentKey)).Sum(x => x.Amount);
        }

        /// <summary>
        /// Takes the free (zero fee) cabin upgrades out of the cart and resets their count.
        /// </summary>
        public void UndoDiscountedAdd()
        {
            // Removes every zero-amount cabin entry, whichever journey it belongs to, and sets the
            // count to zero rather than null.
            ShoppingCart.Cabins.RemoveAll(x => x.Amount == 0);
            CountDiscountedFreeUpgrades = 0;
        }

        /// <summary>
        /// Each leg of the segment becomes one Journey object used only to carry its stations and
        /// scheduled departure and arrival times; a segment with no legs gives an empty list.
        /// </summary>
        public List<Journey> GetAllArrivalDepartureByJourneyType(Segment segment)
        {
            var arrivalDepartures = new List<Journey>();
            foreach (var leg in segment.LegItems.Items)
            {
                arrivalDepartures.Add(new Journey
                {
                    ArrivalStation = leg.ArrivalStation,
                    DepartureStation = leg.DepartureStation,
                    STD = leg.Std,
                    STA = leg.Sta
                });
            }
            return arrivalDepartures;
        }
        /// <summary>
        /// Finds the purchased meals of one passenger on the leg matching both stations and the
        /// departure date. Without the cabin upgrade flag only meals bought from an undefined
        /// source or a cabin upgrade are returned; with it, all of that passenger's purchased meals
        /// are returned.
        /// </summary>
        public List<MealsSelectionViewModel> GetPurchasedMealsList(string passengerKey, string arrivalStation, string departureStation, DateTime? departDate, bool isCabinUpgrade = false)
        {
            var purchasedMealsInJourney = new List<MealsSelectionViewModel>();

            foreach (var journey in PurchasedMealsSegments.Where(l => l.ArrivalStation == arrivalStation &&
             l.DepartureStation == departureStation && l.MarketInfo.DepartureDate == departDate))
            {
                foreach (var pax in journey?.PassengerMeals.Where(x => x.PassengerKey == passengerKey))
                {
                    var purchasedMealSSRs = isCabinUpgrade ? pax?.PurchasedMeals :
                    pax?.PurchasedMeals.Where(m => m.SsrBoughtFrom == SsrBoughtFrom.Undefined || m.SsrBoughtFrom == SsrBoughtFrom.CabinUpgrade);
                    foreach (var mealSSR in purchasedMealSSRs)
                    {
                        purchasedMealsInJourney.Add(mealSSR);
                    }
                }
            }
            return purchasedMealsInJourney;
        }

        /// <summary>
        /// Produces one inner list per leg entry, in the same order, holding every previously added
        /// meal of every passenger on that leg.
        /// </summary>
        private List<List<PassengerSsrAvailability>> convertMealsToPassengerSsrAvailability(List<PassengerMealsSegmentViewModel> purchasedMealsJourney)
        {
            var purchasedSsrByJourney = new List<List<PassengerSsrAvailability>>();

            foreach (var meal in purchasedMealsJourney)
            {
                var ssrList = new List<PassengerSsrAvailability>();
                foreach (var pMeal in meal.PassengerMeals)
                {
                    foreach (var purchasedMeal in pMeal.PreviouslyAddedMeals)
                    {
                        ssrList.Add(new PassengerSsrAvailability
                        {
                            SsrCode = purchasedMeal.SsrCode,
                            PassengerKey = pMeal.PassengerKey,
                            Price = purchasedMeal.Cost,
                            SsrKey = purchasedMeal.SsrKey,
                            DisplayName = purchasedMeal.DisplayName
                        });
                    }
                }
                // A leg without meals still adds an empty list, so the outer index keeps matching
                // the leg index of the input.
                purchasedSsrByJourney.Add(ssrList);
            }
            return purchasedSsrByJourney;
        }
        #endregion

        #region SeatFlow
        /// <summary>
        /// Only the check-in flow auto-assigns seats; any other flow gets a failed Result without
        /// a call being made. If the seat conversion throws, it is reported and the assignment
        /// still runs with the earlier list.
        /// </summary>
        public async Task<Result> AutoAssignSeats()
        {
            if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                try
                {
                    // The converted list replaces the one on AncillaryManager before its
                    // auto-assign runs, since that manager works on PassengerSeat rather than
                    // GoPassengerSeat.
                    AncillaryManager.Instance.PreviouslyAssignedSeats = ConvertPassengerSeat(PreviouslyAssignedSeats);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }

                return await AncillaryManager.Instance.AutoAssignSeats();
            }
            return new Result
            {
                DidSucceed = false
            };
        }
        #endregion

        #region Refreshments

        /// <summary>
        /// Fetches the purchased seats from the seat map service and merges them into the
        /// previously assigned seats; a failed call, a response object that is not a seat list, or
        /// an empty list leaves the list unchanged.
        /// </summary>
        public async Task RetrievePassengerSeatsInState()
        {
            try
            {
                var res = await GoSeatMapService.GoInstance.GetPurchasedSeat();
                if (res?.DidSucceed == true)
                {
                    var resObject = res.ResponseObject as List<GoPassengerSeat>;
                    if (resObject?.Count > 0)
                    {
                        AddToPreviouslyAssignedSeats(resObject);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Returns the data of the first result item on success, and null when the call fails or
        /// throws, including when the result holds no items.
        /// </summary>
        public async Task<ObservableCollection<Preference>> GetRefreshmentList()
        {
            try
            {
                var result = await base.GetAllPrefrenceRefreshmentList();
                if (result.Success)
                {
                    var resultObject = result.T[0].Data;
                    return resultObject;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }
        /// <summary>
        /// The order matters: the server meal codes and names are loaded first, since they may
        /// replace the meal code list and rebuild the meals, then bag names, then the meal segments
        /// are built before their available meals are read. Returns true when any refreshment's
        /// preferred SSR code is among the available meal codes; a null refreshment list throws
        /// here and gives false.
        /// </summary>
        public async Task<bool> ShowHint()
        {
            try
            {
                await ShowMealsImages();
                await ShowBaggageNames();
                buildMealsSegment();
                var list = await GetRefreshmentList();
                var availablemeans = MealsSegments.SelectMany(x => x.PassengerMeals).SelectMany(x => x.AvailableMeals).Select(x => x.SsrCode).ToArray();
                return list.Where(x => availablemeans.Contains(x.preferredSSR)).ToList().Any();

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
        }
        /// <summary>
        /// Fetches the server meal data and, when it holds at least one entry, applies it through
        /// ChangeStaticToDynamicDataForMeals; a response with null data throws and is only
        /// reported.
        /// </summary>
        public async Task ShowMealsImages()
        {
            try
            {
                SSRsTypeMealData responseresult = null;
                responseresult = await _goResourceService.GetMealsDataFromServer();

                if (responseresult != null)
                {
                    List<SSRsTypeMealData> AvailableSSRs = responseresult.Data.ToList();

                    if (AvailableSSRs?.Count > 0)
                    {
                        ChangeStaticToDynamicDataForMeals(AvailableSSRs);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }
        }

        /// <summary>
        /// Same as for meals but with bag names read through the resource service; an empty result
        /// leaves the built-in bag codes and names in place.
        /// </summary>
        public async Task ShowBaggageNames()
        {
            try
            {
                SSRsTypeBaggageNames responseresult = null;
                responseresult = await _goResourceService.GetBaggageNamesFromLocalFile();
                if (responseresult != null)
                {
                    List<SSRsTypeBaggageNamesData> AvailableSSRsNames = responseresult.Data.ToList();

                    if (AvailableSSRsNames?.Count > 0)
                    {

                        ChangeStaticToDynamicDataForBaggage(AvailableSSRsNames);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public void ChangeStaticToDynamicDataForMeals(List<SSRsTypeMealData> AvailableMealsSSRs)
        {

            try
            {
                if (AvailableMealsSSRs?.Count > 0)
                {
                    // The server list replaces both the meal code list and the display names
                    // wholesale, unlike bags, where the names are merged.
                    List<string> serverMealCodes = AvailableMealsSSRs.Select(x => x.ssrCode).ToList();

                    Dictionary<string, string> ssrFetchedFromServerandStreamed = new Dictionary<string, string>();
                    foreach (var meal in AvailableMealsSSRs)
                    {
                        // A code that appears twice in the server data throws here, so nothing is
                        // replaced and the earlier codes and names stay.
                        ssrFetchedFromServerandStreamed.Add(meal.ssrCode, meal.name);
                    }


                    // The display name of this one code is always replaced with a fixed name after
                    // the server names are read.
                    if (ssrFetchedFromServerandStreamed.Any(x => x.Key == "CNBF") == true)
                    {
                        ssrFetchedFromServerandStreamed["CNBF"] = "Continental Meal";
                    }
                    if (serverMealCodes != null && serverMealCodes.Count > 0 && ssrFetchedFromServerandStreamed != null && ssrFetchedFromServerandStreamed?.Count > 0)
                    {
                        // The old list and dictionary are emptied before the properties point to
                        // the new ones, so any other holder of the old instances sees them empty.
                        MealsSsrList.Clear();
                        MealsSsrList = serverMealCodes;

                        MealsSsrDisplayNames.Clear();
                        MealsSsrDisplayNames = ssrFetchedFromServerandStreamed;

                        // The meals are set up again and the bought meals rebuilt, so both use the
                        // new codes and names.
                        SetUpMeals(true, SsrBoughtFrom.NewBooking);

                        UpdateAddedMeals();
                    }

                }
            }
            catch (Exception ex)

            {
                GoAppCenter.Instance.SendException(ex);

            }
        }

        /// <summary>
        /// As for meals: the server's bag codes replace the built-in list and its names replace the
        /// display names, then the bags are set up again.
        /// </summary>
        public void ChangeStaticToDynamicDataForBaggage(List<SSRsTypeBaggageNamesData> AvailableBaggageSSRs)
        {
            try
            {
                if (AvailableBaggageSSRs?.Count > 0)
                {
                    // The bag code list is replaced in full, while display names are written by
                    // key, so names of codes missing from the server data remain.
                    BagSsrList = AvailableBaggageSSRs.Select(x => x.ssrCode).ToList();
                    foreach (var bag in AvailableBaggageSSRs)
                    {
                        SsrDisplayNames[bag.ssrCode] = bag.name;
                    }

                    SetUpBags();
                    UpdateAddedBags();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Treats the trip as international when the origin and destination country codes differ.
        /// Codes come from the selected stations first and, when missing, from the stations of the
        /// first check-in journey looked up by IATA code. Both codes null gives false; only one
        /// null gives true.
        /// </summary>
        public bool CheckIsInternational()
        {
            string fromcountryCode = BookingManager.Instance?.Booking?.SelectedOriginStation?.CountryCode;
            string toCountryCode = BookingManager.Instance?.Booking?.SelectedDestinationStation?.CountryCode;
            if (fromcountryCode is null)
            {
                try
                {
                    // The first check-in journey is indexed directly; an empty list throws, and
                    // the exception is reported with the code left null.
                    var origincode = BookingManager.Instance?.BookingDetail?.CheckInJourneys[0]?.Origin;
                    if (origincode != null)
                    {
                        fromcountryCode = (ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == origincode))?.CountryCode;
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
            if (toCountryCode is null)
            {
                try
                {
                    var destinationcode = BookingManager.Instance?.BookingDetail?.CheckInJourneys[0]?.Destination;
                    if (destinationcode != null)
                    {
                        toCountryCode = (ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == destinationcode))?.CountryCode;
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            return fromcountryCode != toCountryCode;
        }

        #endregion
        /// <summary>
        /// Copies each seat field by field into the form used by AncillaryManager. If a copy
        /// throws, the exception is reported and the seats converted so far are returned; a null
        /// input gives an empty list.
        /// </summary>
        public List<PassengerSeat> ConvertPassengerSeat(List<GoPassengerSeat> passengerSeats)
        {
            List<PassengerSeat> seats = new List<PassengerSeat>();
            try
            {
                foreach (var seat in passengerSeats)
                {
                    seats.Add(new PassengerSeat()
                    {
                        ArrivalStation = seat.ArrivalStation,
                        CompartmentDesignator = seat.CompartmentDesignator,
                        DepartureStation = seat.DepartureStation,
                        PassengerKey = seat.PassengerKey,
                        Penalty = seat.Penalty,
                        SeatInformation = seat.SeatInformation,
                        SeatPreference = seat.SeatPreference,
                        UnitDesignator = seat.UnitDesignator,
                        UnitKey = seat.UnitKey
                    });
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return seats;
        }

        /// <summary>
        /// Copies the previously added cancel protect selections of one passenger on the journey at
        /// the given index into the given view model. Nothing is copied when there are no journeys,
        /// the key is empty, the index is beyond the list, the journey is null or the passenger is
        /// not found.
        /// </summary>
        void addPreviouslyAddedCancelProtect(int journeyIndex, string passengerKey, PassengerCancelProtectViewModel passengerCancelProtect)
        {
            if (PreviouslyAddedCancelProtectJourneys == null || !PreviouslyAddedCancelProtectJourneys.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }

            if (PreviouslyAddedCancelProtectJourneys.Count > journeyIndex)
            {
                var journey = PreviouslyAddedCancelProtectJourneys[journeyIndex];
                if (journey != null)
                {
                    var passenger = journey.PassengerCancelProtect.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                    if (passenger == null)
                    {
                        return;
                    }

                    // Each selection is copied into a new view model and appended; existing
                    // entries in the target are not cleared, so a repeated call adds them again.
                    foreach (var cancelProtect in passenger.PreviouslyAddedCancelProtect)
                    {
                        passengerCancelProtect.PreviouslyAddedCancelProtect.Add(new CancelProtectSelectionViewModel(cancelProtect));
                    }
                }
            }
        }
    }
}


#endregion
