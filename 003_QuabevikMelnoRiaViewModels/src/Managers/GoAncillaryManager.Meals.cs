/*
 * Builds bag and meal view models for checked-in passengers from the booking's check-in journeys
 * and the ancillary SSR availability. UpdateAddedBags splits each passenger's bag SSRs into
 * purchased and previously added by matching them against PurchasedBagJourneys, then stores the
 * result and hands it to the shopping cart. SetUpMeals runs in a fixed order: it fills
 * _mealsSsrPrices, optionally collects already bought meals into PurchasedMealsSegments (whose
 * costs read those prices), and then buildMealsSegment creates one view model per LegSsrs entry,
 * copying in each passenger's previously added and purchased meals. GetIndexBySegmentOrLeg maps a
 * station pair to its position within a journey's segments or within a through segment's legs.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {
        /// <summary>
        /// Rebuilds PreviouslyAddedBagJourneys from scratch on each call, producing one
        /// PassengerBagJourneyViewModel per check-in journey, even when no passenger on it has a
        /// bag SSR.
        /// </summary>
        public void UpdateAddedBags()
        {
            var addedBags = new List<PassengerBagJourneyViewModel>();
            foreach (var checkinJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
            {
                var bagJourney = new PassengerBagJourneyViewModel
                {
                    ArrivalStation = checkinJourney.ArrivalStation,
                    DepartureStation = checkinJourney.DepartureStation,
                    JourneyKey = checkinJourney.Journey.SellKey
                };

                // The purchased journey is matched by station pair alone, not by JourneyKey.
                var existingBagJourney = PurchasedBagJourneys.FirstOrDefault(b =>
                    b.ArrivalStation == bagJourney.ArrivalStation && b.DepartureStation == bagJourney.DepartureStation);
                foreach (var segment in checkinJourney.Journey.Segments.Items)
                {
                    foreach (var passengerSegment in segment.PassengerSegments)
                    {
                        // Only passenger segments carrying at least one bag SSR get a
                        // PassengerBagsViewModel, so passengers without bags are simply absent
                        // from the journey's PassengerBags.
                        if (passengerSegment.Ssrs.Any(x => BagSsrList.Contains(x.SsrCode)))
                        {
                            // Collects the purchased bags recorded for this passenger on this
                            // exact segment, which are the reference for deciding below whether
                            // each booked SSR was already purchased.
                            var allBags =
                                existingBagJourney.PassengerBags.SelectMany(pbj =>
                                    pbj.PurchasedBags
                                        .Where(bag => pbj.PassengerKey == passengerSegment.PassengerKey && bag.SegmentKey == segment.SellKey)
                                ).ToList();

                            var passengerBag = new PassengerBagsViewModel(bagJourney)
                            {
                                PassengerKey = passengerSegment.PassengerKey
                            };
                            foreach (var ssr in passengerSegment.Ssrs.Where(s => BagSsrList.Contains(s.SsrCode)))
                            {
                                // Cost falls back to zero only when the price map itself is null;
                                // the display name is looked up by SSR code.
                                var availBag = new BagSelectionViewModel
                                {
                                    Cost = _bagSsrPrices?[ssr.SsrCode] ?? decimal.Zero,
                                    SsrCode = ssr.SsrCode,
                                    SsrKey = ssr.SsrKey,
                                    DisplayName = SsrDisplayNames[ssr.SsrCode],
                                    CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                    SegmentKey = segment.SellKey
                                };
                                // An SSR counts as purchased only when both its key and its code
                                // match a purchased bag; for example, a matching code with a
                                // different SsrKey lands in PreviouslyAddedBags with its count in
                                // PreviouslyAddedCount.
                                if (allBags.Any(y => y.SsrKey == ssr.SsrKey && y.SsrCode == ssr.SsrCode))
                                {
                                    // Add to purchased bags
                                    availBag.PurchasedCount = ssr.Count;
                                    passengerBag.PurchasedBags.Add(availBag);
                                }
                                else
                                {
                                    // Add to previously added bags
                                    availBag.PreviouslyAddedCount = ssr.Count;
                                    passengerBag.PreviouslyAddedBags.Add(availBag);
                                }
                            }
                            bagJourney.PassengerBags.Add(passengerBag);
                        }
                    }
                }
                addedBags.Add(bagJourney);
            }
            // PreviouslyAddedBagJourneys is assigned before the conversion because the conversion
            // takes it as input, and the same converted list is shared with the shopping cart
            // before buildBagJourneys runs.
            PreviouslyAddedBagJourneys = addedBags;
            PurchasedBags = convertBagsToPassengerSsrAvailability(PreviouslyAddedBagJourneys);
            BookingManager.Instance.ShoppingCart.BagsAdded = PurchasedBags;

            buildBagJourneys();
        }

        #region Meals

        /// <summary>
        /// When includePurchasedMeals is false, PurchasedMealsSegments keeps whatever an earlier
        /// call left in it, and buildMealsSegment still copies those meals in.
        /// </summary>
        public void SetUpMeals(bool includePurchasedMeals = true, SsrBoughtFrom mealsBoughtFrom = SsrBoughtFrom.NewBooking)
        {
            getMealsSsrPrices();
            if (includePurchasedMeals)
            {
                getPurchasedMeals(mealsBoughtFrom);
            }
            buildMealsSegment();
        }

        /// <summary>
        /// Produces one PassengerMealsSegmentViewModel per LegSsrs entry and replaces MealsSegments
        /// with the new list; a leg keeps its entry even when no passenger on it is checked in.
        /// </summary>
        private void buildMealsSegment()
        {
            var ssrAvailability = AncillaryManager.Instance.SsrAvailability;
            var passengers = BookingManager.Instance.PassengersModel;

            var mealsSegments = new List<PassengerMealsSegmentViewModel>();
            foreach (var segment in ssrAvailability.LegSsrs)
            {
                var mealsSegment = new PassengerMealsSegmentViewModel
                {
                    ArrivalStation = segment.LegDetails?.Destination,
                    DepartureStation = segment.LegDetails?.Origin,
                    LegKey = segment.LegKey ?? string.Empty
                };
                // A failure while building MarketInfo is only reported, leaving MarketInfo unset
                // for this leg while the loop carries on with the remaining legs.
                try
                {
                    mealsSegment.MarketInfo = new MarketInformation
                    {
                        DepartureDate = segment?.LegDetails?.DepartureDate
                    };
                }

                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }

                var mealsList = new System.Collections.ObjectModel.ObservableCollection<PassengerMealsViewModel>();
                foreach (var passenger in passengers.Passengers)
                {
                    // Passengers who are not checked in get no meal view model on any leg.
                    if (CheckInManager.Instance.IsPassengerCheckedIn(passenger.PassengerKey))
                    {
                        var passengerMeals = new PassengerMealsViewModel(mealsSegment, passenger)
                        {
                            SubHeaderLabelText = "Choose your meal",
                            LegKey = segment.LegKey ?? string.Empty
                        };
                        var mealsAvail = new List<MealsSelectionViewModel>();

                        // Only SSRs whose code is in MealsSsrList and that list this passenger in
                        // their availability become selectable meals.
                        foreach (var mealsSsr in segment.Ssrs.Where(s => MealsSsrList.Contains(s.SsrCode)))
                        {
                            if (mealsSsr.PassengersAvailability.ContainsKey(passengerMeals.PassengerKey))
                            {
                                var ssr = mealsSsr.PassengersAvailability[passengerMeals.PassengerKey];
                                var mealsSelection = PaxSsrAvailabilityToMealsSelection(ssr);
                                // A per-passenger limit of 0 means no limit and becomes
                                // int.MaxValue; a limit of 2 caps the selection at 2.
                                mealsSelection.MaximumCount = mealsSsr.LimitPerPassenger == 0
                                    ? int.MaxValue
                                    : mealsSsr.LimitPerPassenger;
                                mealsAvail.Add(mealsSelection);
                            }
                        }
                        // order meals
                        mealsAvail = mealsAvail.OrderBy(b => MealsSsrList.FindIndex(x => x?.ToUpper() == b.SsrCode?.ToUpper())).ToList();
                        // The meals are now in MealsSsrList order, compared case-insensitively; a
                        // code missing from that list gets index -1 and sorts first, and ties keep
                        // availability order because OrderBy is stable.
                        passengerMeals.AvailableMeals = mealsAvail;
                        // Previously added meals are copied before purchased ones, and both
                        // lookups depend on PreviouslyAddedMealsJourneys and
                        // PurchasedMealsSegments being filled beforehand.
                        addPreviouslyAddedMeals(passenger.PassengerKey, passengerMeals);
                        addPurchasedMeals(passenger.PassengerKey, passengerMeals);
                        mealsList.Add(passengerMeals);
                    }
                }
                mealsSegment.PassengerMeals = mealsList;
                mealsSegments.Add(mealsSegment);
            }

            MealsSegments = mealsSegments;
        }

        /// <summary>
        /// For each meal code, records the first non-zero passenger price found across all legs, or
        /// zero when every price is zero or the code is not offered, so one price stands for the
        /// code everywhere.
        /// </summary>
        private void getMealsSsrPrices()
        {
            // Clearing first makes every code start fresh on each call, so no price from an
            // earlier availability survives.
            _mealsSsrPrices.Clear();
            var ssrs = AncillaryManager.Instance.SsrAvailability.LegSsrs.SelectMany(j => j.Ssrs).ToList();
            foreach (var mealsSsr in MealsSsrList)
            {
                decimal price = 0;
                foreach (var ssr in ssrs.Where(j => j.SsrCode == mealsSsr))
                {
                    // Stops scanning further SSRs for this code once a non-zero price is found;
                    // the inner break leaves the passenger loop at the same point.
                    if (price != decimal.Zero) { break; }
                    foreach (var av in ssr.PassengersAvailability)
                    {
                        if (av.Value.Price != decimal.Zero)
                        {
                            price = av.Value.Price;
                            break;
                        }
                    }
                }
                _mealsSsrPrices.Add(mealsSsr, price);
            }
        }

        /// <summary>
        /// Builds PurchasedMealsSegments from the meal SSRs already on the booking, one entry per
        /// station pair that also has an availability leg; pairs without a matching leg are
        /// skipped.
        /// </summary>
        private void getPurchasedMeals(SsrBoughtFrom mealsBoughtFrom)
        {
            List<PassengerMealsSegmentViewModel> purchasedMeals = new List<PassengerMealsSegmentViewModel>();
            try
            {
                foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    foreach (Segment segment in journey.Journey.Segments.Items)
                    {
                        if (segment == null)
                        {
                            continue;
                        }

                        // A single booking segment can expand into several station pairs depending
                        // on the journey type, so meals are grouped per pair rather than per
                        // segment.
                        foreach (var arrivalDeparture in GetAllArrivalDepartureByJourneyType(segment))
                        {
                            var leg = AncillaryManager.Instance.SsrAvailability?.LegSsrs?.FirstOrDefault(w => w.LegDetails.Origin == arrivalDeparture.DepartureStation
                            && w.LegDetails.Destination == arrivalDeparture.ArrivalStation);

                            if (leg != null)
                            {
                                var seg = new PassengerMealsSegmentViewModel(){
                                    ArrivalStation = arrivalDeparture.ArrivalStation,
                                    DepartureStation = arrivalDeparture.DepartureStation,
                                    LegKey = leg?.LegKey ?? string.Empty,
                                    MarketInfo = new MarketInformation{
                                        DepartureDate = arrivalDeparture.STD
                                    }
                                };
                                foreach (var passengerSegment in segment.PassengerSegments)
                                {
                                    // A passenger qualifies when checked in and holding any SSR at
                                    // all, so someone with only non-meal SSRs still gets an entry
                                    // with an empty PurchasedMeals list.
                                    if (passengerSegment.Ssrs.Any() && CheckInManager.Instance.IsPassengerCheckedIn(passengerSegment.PassengerKey))
                                    {
                                        var passengerMeals = new PassengerMealsViewModel(true)
                                        {
                                            PassengerKey = passengerSegment.PassengerKey,
                                            LegKey = leg.LegKey ?? string.Empty
                                        };
                                        // The market filter splits the segment's SSR list so each
                                        // station pair keeps only the meals booked for it.
                                        foreach (var ssr in passengerSegment.Ssrs.Where(s =>
                                            MealsSsrList.Contains(s.SsrCode) && s.Market.Destination == arrivalDeparture.ArrivalStation && s.Market.Origin == arrivalDeparture.DepartureStation))
                                        {
                                            // Cost comes from the shared price map filled by
                                            // getMealsSsrPrices, and SsrBoughtFrom records the
                                            // source passed in by the caller.
                                            passengerMeals.PurchasedMeals.Add(new MealsSelectionViewModel
                                            {
                                                SsrBoughtFrom = mealsBoughtFrom,
                                                Cost = _mealsSsrPrices?[ssr.SsrCode] ?? decimal.Zero,
                                                PurchasedCount = ssr.Count,
                                                SsrCode = ssr.SsrCode,
                                                SsrKey = ssr.SsrKey,
                                                DisplayName = MealsSsrDisplayNames[ssr.SsrCode],
                                                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                                SegmentKey = segment.SellKey,
                                                LegKey = leg.LegKey ?? string.Empty
                                            });
                                        }
                                        if (seg.PassengerMeals == null) { seg.PassengerMeals = new System.Collections.ObjectModel.ObservableCollection<PassengerMealsViewModel>(); }
                                        seg.PassengerMeals.Add(passengerMeals);
                                    }
                                }
                                purchasedMeals.Add(seg);
                            }
                        }
                    }
                }
                // PurchasedMealsSegments is assigned only after the whole walk succeeds; on an
                // exception the error is reported, a toast is shown, and the previous value stays.
                PurchasedMealsSegments = purchasedMeals;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Description = "Sorry could not process your request. Please try again.",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
            }
        }

        /// <summary>
        /// The lookup is by passenger key only, not by leg, so the first journey entry listing the
        /// passenger supplies the meals copied onto whichever leg is being built.
        /// </summary>
        private void addPreviouslyAddedMeals(string passengerKey, PassengerMealsViewModel passengerMeals)
        {
            if (PreviouslyAddedMealsJourneys == null || !PreviouslyAddedMealsJourneys.Any() || string.IsNullOrEmpty(passengerKey)) { return; }
            var previouslyAddedSegment = PreviouslyAddedMealsJourneys.FirstOrDefault(s => s.PassengerMeals.Any(m => m.PassengerKey == passengerKey));
            if (previouslyAddedSegment != null)
            {
                var previouslyAddedMeals = previouslyAddedSegment.PassengerMeals
                    .FirstOrDefault(p => p.PassengerKey == passengerKey)?.PreviouslyAddedMeals;
                if (previouslyAddedMeals == null) { return; }
                foreach (var previouslyAddedMeal in previouslyAddedMeals)
                {
                    // Each source meal is wrapped in a new MealsSelectionViewModel, so the target
                    // list holds its own objects rather than the ones in
                    // PreviouslyAddedMealsJourneys.
                    passengerMeals.PreviouslyAddedMeals.Add(new MealsSelectionViewModel(previouslyAddedMeal));
                }
            }
        }

        /// <summary>
        /// Same as addPreviouslyAddedMeals but sourced from PurchasedMealsSegments; again the first
        /// segment containing the passenger wins, whatever its leg.
        /// </summary>
        private void addPurchasedMeals(string passengerKey, PassengerMealsViewModel passengerMeals)
        {
            if (PurchasedMealsSegments == null || !PurchasedMealsSegments.Any() || string.IsNullOrEmpty(passengerKey)) { return; }
            var purchasedMealSegment = PurchasedMealsSegments.FirstOrDefault(s => s.PassengerMeals.Any(m => m.PassengerKey == passengerKey));
            if (purchasedMealSegment != null)
            {
                var purchasedMeals = purchasedMealSegment.PassengerMeals
                    .FirstOrDefault(p => p.PassengerKey == passengerKey)?.PurchasedMeals;
                if (purchasedMeals == null) { return; }
                foreach (var purchasedMeal in purchasedMeals)
                {
                    passengerMeals.PurchasedMeals.Add(new MealsSelectionViewModel(purchasedMeal));
                }
            }
        }

        /// <summary>
        /// Returns null for a null input; otherwise Cost is this passenger's own availability
        /// price, unlike purchased meals, which use the shared per-code price.
        /// </summary>
        public MealsSelectionViewModel PaxSsrAvailabilityToMealsSelection(PassengerSsrAvailability ssr)
        {
            if (ssr == null) { return null; }
            return new MealsSelectionViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                Cost = ssr.Price,
                DisplayName = MealsSsrDisplayNames[ssr.SsrCode],
                SsrCode = ssr.SsrCode,
                SsrKey = ssr.SsrKey
            };
        }

        #endregion
        /// <summary>
        /// For NonStop and Connect journeys, returns the index of the first segment whose stations
        /// match; for Through journeys, returns the index of the first matching leg within its
        /// segment. For example, in a Connect journey A→B, B→C the pair B, C gives 1.
        /// </summary>
        public int GetIndexBySegmentOrLeg(string arrivalStation, string departureStation)
        {
            foreach (var checkinJourney in BookingManager.Instance.BookingDetail?.CheckInJourneys ?? new List<CheckInJourney>())
            {
                // Through journeys scan every segment because the station pair describes a leg
                // inside a segment, not the segment itself.
                var segments =
                    checkinJourney.JourneyType != "Through"
                        ? checkinJourney.Journey?.Segments.Items.Where(s => s.ArrivalStation == arrivalStation && s.DepartureStation == departureStation)
                        : checkinJourney?.Journey?.Segments.Items;
                // A journey type other than the three handled matches no case, so its segments are
                // passed over and the search continues with the next journey.
                foreach (var segment in segments)
                {
                    switch (checkinJourney.JourneyType)
                    {
                        case "NonStop":
                        case "Connect":
                            return checkinJourney.Journey.Segments.Items.IndexOf(segment);
                        case "Through":
                            foreach (var leg in segment?.LegItems?.Items.Where(l =>
                                l.ArrivalStation == arrivalStation && l.DepartureStation == departureStation) ?? new List<Leg>())
                            {
                                return segment.LegItems.Items.IndexOf(leg);
                            }
                            break;
                    }
                }
            }
            // Zero is returned when nothing matches, which is indistinguishable from a match at
            // the first position.
            return 0;

        }
    }
}
