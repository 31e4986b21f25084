/*
 * Builds the cancel-protection SSR view models for the booking's check-in journeys, reading shared
 * state from AncillaryManager.Instance (SSR availability), BookingManager.Instance (booking,
 * passengers, currency) and CheckInManager.Instance (check-in status). GetPurchasedCancelProtect
 * turns SSRs already on the booking segments into PurchasedCancelProtectJourneys.
 * buildCancelProtectJourneys then builds CancelProtectJourneys from availability and copies in
 * earlier entries. SetUpCancelProtect enforces that order, loading purchased data before the
 * build. UpdateAddedCancelProtect rebuilds PreviouslyAddedCancelProtectJourneys from the segments
 * and flattens both journey lists into PurchasedCancelProtect.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Prism;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Plugin.Popups;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {
        /// <summary>
        /// Copies one passenger's purchased entries for the journey at journeyIndex into
        /// passengerCancelProtect. Journeys are paired by position, not by key, so the result is
        /// right only when PurchasedCancelProtectJourneys lists journeys in the same order as
        /// SsrAvailability.JourneySsrs.
        /// </summary>
        private void addPurchasedCancelProtect(int journeyIndex, string passengerKey, PassengerCancelProtectViewModel passengerCancelProtect)
        {
            if (PurchasedCancelProtectJourneys == null || !PurchasedCancelProtectJourneys.Any() || String.IsNullOrEmpty(passengerKey))
            {
                return;
            }

            // An index past the end of the purchased list adds nothing rather than throwing.
            if (PurchasedCancelProtectJourneys.Count > journeyIndex)
            {
                // The null-conditionals cover a missing journey entry or passenger list; only the
                // first entry for the passenger is used.
                var previouslyAddedCancelProtectByPassenger = PurchasedCancelProtectJourneys[journeyIndex]?.PassengerCancelProtect?.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                if (previouslyAddedCancelProtectByPassenger == null)
                {
                    return;
                }
                foreach (var cancelProtect in previouslyAddedCancelProtectByPassenger.PurchasedCancelProtect)
                {
                    // New instances are built from each purchased entry, so the passenger's list
                    // does not share objects with PurchasedCancelProtectJourneys.
                    passengerCancelProtect.PurchasedCancelProtect.Add(new CancelProtectSelectionViewModel(cancelProtect));
                }
            }
        }

        /// <summary>
        /// Produces one journey view model per availability journey, each holding only the
        /// passengers who pass the check-in and age checks. The whole list replaces
        /// CancelProtectJourneys at the end.
        /// </summary>
        private void buildCancelProtectJourneys()
        {
            var ssrAvailability = AncillaryManager.Instance.SsrAvailability;
            var passengerModel = BookingManager.Instance.PassengersModel;
            var cpjs = new List<PassengerCancelProtectJourneyViewModel>();
            foreach (var availabilityForJourney in ssrAvailability.JourneySsrs)
            {
                // The position found here is the journey index passed to the previously-added and
                // purchased helpers below.
                var idx = ssrAvailability.JourneySsrs.IndexOf(availabilityForJourney);
                var cancelProtectJourney = new PassengerCancelProtectJourneyViewModel
                {
                    ArrivalStation = availabilityForJourney.JourneyDetails?.Destination,
                    DepartureStation = availabilityForJourney.JourneyDetails?.Origin,
                    JourneyKey = availabilityForJourney.JourneyKey,
                    AvailableCancelProtect = DetermineCancelProtectAvailability(availabilityForJourney.JourneyKey)
                };
                var ppm = new ObservableCollection<PassengerCancelProtectViewModel>();
                // The age cutoff uses the departure date of the last check-in journey for every
                // journey in the loop; if any link in the chain is null an ArgumentNullException
                // is thrown and nothing is built.
                var journeyDepartureDate = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.LastOrDefault()?.Journey?.DepartureDate ?? throw new ArgumentNullException();
                var checkedInPassengers = CheckInManager.Instance.CheckedInPassengerCount;
                // The resource must exist and hold a boxed int, otherwise the lookup or the cast
                // throws.
                int insuranceMaxYear = (int) Application.Current.Resources["InsuranceAgeLimitMaxYears"];
                foreach (var pass in passengerModel.Passengers)
                {
                    // A passenger qualifies only when checked in and born on or after departure
                    // minus the limit; with a limit of 70, someone born exactly 70 years before
                    // departure is included, and someone born a day earlier is not.
                    if (CheckInManager.Instance.IsPassengerCheckedIn(pass.PassengerKey) && pass.DateOfBirth >= journeyDepartureDate.AddYears(-insuranceMaxYear))
                    {
                        var passViewModel = new PassengerCancelProtectViewModel(cancelProtectJourney, pass, true)
                        {
                            SubHeaderLabelText = _goResources.GetString("SelectCancelProtectText")
                        };
                        var cancelProtect = new List<CancelProtectSelectionViewModel>();

                        // Only SSRs carrying CancelProtectionCode are offered, and each one only
                        // to passengers listed in its passenger availability.
                        foreach (var availability in availabilityForJourney.Ssrs.Where(s => s.SsrCode == CancelProtectionCode))
                        {
                            if (availability.PassengersAvailability.ContainsKey(passViewModel.PassengerKey))
                            {
                                var availPax = availability.PassengersAvailability[passViewModel.PassengerKey];
                                var ps = PaxSsrAvailabilityToCancelProtectSelection(availPax);
                                // A per-passenger limit of 0 is treated as unlimited and stored as
                                // int.MaxValue; a limit of 2 stays 2.
                                ps.MaximumCount = availability.LimitPerPassenger == 0 ? int.MaxValue : availability.LimitPerPassenger;
                                cancelProtect.Add(ps);
                            }
                        }

                        // The available list is set before the helpers run, and previously added
                        // entries go in before purchased ones.
                        passViewModel.AvailableCancelProtect = cancelProtect;
                        addPreviouslyAddedCancelProtect(idx, pass.PassengerKey, passViewModel);
                        addPurchasedCancelProtect(idx, pass.PassengerKey, passViewModel);
                        ppm.Add(passViewModel);
                    }
                }
                cancelProtectJourney.PassengerCancelProtect = ppm;
                cpjs.Add(cancelProtectJourney);
            }
            CancelProtectJourneys = cpjs;
        }

        /// <summary>
        /// Returns 999 when the journey's availability contains an SSR with CancelProtectionCode.
        /// An unknown journey or an absent code makes the null-conditional chain yield null, so the
        /// comparison fails and 0 is returned.
        /// </summary>
        public int DetermineCancelProtectAvailability(string journeyKey)
        {
            if (AncillaryManager.Instance.SsrAvailability.JourneySsrs.FirstOrDefault(w => w.JourneyKey == journeyKey)?.Ssrs
                ?.FirstOrDefault(o => o.SsrCode == CancelProtectionCode)?.SsrCode == CancelProtectionCode)
            {
                return 999;
            }
            else return 0;
        }

        //Adds purchased cancel Protect to the model
        public void GetPurchasedCancelProtect()
        {
            var cancelProtectJourneys = new List<PassengerCancelProtectJourneyViewModel>();
            // A null CheckInJourneys list yields an empty purchased list instead of an exception.
            var journeysWithCancelProtect = BookingManager.Instance.BookingDetail.CheckInJourneys;
            foreach (var checkedInJourney in journeysWithCancelProtect ?? Enumerable.Empty<CheckInJourney>())
            {
                var cancelProtectJourney = new PassengerCancelProtectJourneyViewModel()
                {
                    ArrivalStation = checkedInJourney.ArrivalStation,
                    DepartureStation = checkedInJourney.DepartureStation,
                    JourneyKey = checkedInJourney.Journey.SellKey,
                    AvailableCancelProtect = DetermineCancelProtectAvailability(checkedInJourney.Journey.SellKey)
                };

                // One passenger view model is made per passenger segment that holds the code, so a
                // passenger with cancel protection on two segments gets two entries in the same
                // journey.
                foreach (Segment segment in checkedInJourney.Journey.Segments.Items)
                {
                    foreach (PassengerSegment passengerSegment in segment.PassengerSegments)
                    {
                        var cancelProtectSsrs = passengerSegment.Ssrs.Where(x => x.SsrCode == CancelProtectionCode).ToList();
                        if (cancelProtectSsrs.Any())
                        {
                            var cancelProtectSsr = new PassengerCancelProtectViewModel(true)
                            {
                                PassengerKey = passengerSegment.PassengerKey
                            };
                            foreach (var ssr in cancelProtectSsrs)
                            {
                                if (passengerSegment.Ssrs.Where(x => x.SsrCode == CancelProtectionCode).ToList().Any())
                                {
                                    // Entries read from the booking are locked (CanBeRemoved
                                    // false). The cost is the journey's current availability
                                    // price, not a price stored with the SSR, and each entry keeps
                                    // its segment key for later matching.
                                    cancelProtectSsr.PurchasedCancelProtect.Add(new CancelProtectSelectionViewModel()
                                    {
                                        CanBeRemoved = false,
                                        Cost = getCancelProtectSsrPrice(cancelProtectJourney.JourneyKey),
                                        PurchasedCount = ssr.Count,
                                        SsrCode = ssr.SsrCode,
                                        SsrKey = ssr.SsrKey,
                                        DisplayName = SsrDisplayNames[ssr.SsrCode],
                                        CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                                        SegmentKey = segment.SellKey
                                    });
                                }
                            }
                            cancelProtectJourney.PassengerCancelProtect.Add(cancelProtectSsr);
                        }
                    }
                }
                cancelProtectJourneys.Add(cancelProtectJourney);
            }


            PurchasedCancelProtectJourneys = cancelProtectJourneys;

        }

        /// <summary>
        /// Purchased data is loaded at most once while _isPurchasedCancelProtectInitialized stays
        /// set, and always before the build, because the build copies from
        /// PurchasedCancelProtectJourneys. Passing false skips the load, but the build still uses
        /// whatever was loaded before.
        /// </summary>
        public void SetUpCancelProtect(bool includePurchasedCancelProtect = true)
        {
            if (includePurchasedCancelProtect && !_isPurchasedCancelProtectInitialized)
            {
                GetPurchasedCancelProtect();
                _isPurchasedCancelProtectInitialized = true;
            }
            buildCancelProtectJourneys();
        }

        /// <summary>
        /// Rebuilds the previously added entries from the booking segments for checked-in
        /// passengers. It then refreshes the flat PurchasedCancelProtect list; source decides
        /// whether the new entries can be removed.
        /// </summary>
        public void UpdateAddedCancelProtect(SsrBoughtFrom source = SsrBoughtFrom.NewBooking)
        {
            #region CancelProtect
            var cancelProtectJourneys = new List<PassengerCancelProtectJourneyViewModel>();

            foreach (var checkedInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys )
            {
                var CancelProtectJourney = new PassengerCancelProtectJourneyViewModel()
                {
                    ArrivalStation = checkedInJourney.ArrivalStation,
                    DepartureStation = checkedInJourney.DepartureStation,
                    JourneyKey = checkedInJourney.Journey.SellKey,
                    AvailableCancelProtect = DetermineCancelProtectAvailability(checkedInJourney.Journey.SellKey)
                };

                // The purchased journey must match on arrival station, departure station and
                // journey key all together.
                var purchasedCancelProtect = PurchasedCancelProtectJourneys.FirstOrDefault(bg => bg.ArrivalStation == CancelProtectJourney.ArrivalStation && bg.DepartureStation == CancelProtectJourney.DepartureStation && CancelProtectJourney.JourneyKey == bg.JourneyKey);
                // Returning here leaves the whole method, so a journey with no matching purchased
                // data also stops all later journeys. PreviouslyAddedCancelProtectJourneys and
                // PurchasedCancelProtect then keep their old values.
                if (purchasedCancelProtect?.PassengerCancelProtect == null)
                {
                    return;
                }
                foreach (Segment segment in checkedInJourney.Journey.Segments.Items)
                {
                    foreach (PassengerSegment passengerSegment in segment.PassengerSegments)
                    {
                        if (passengerSegment.Ssrs.Any(x => x.SsrCode == CancelProtectionCode) && CheckInManager.Instance.IsPassengerCheckedIn(passengerSegment.PassengerKey))
                        {
                            // Collects the purchased entries for this passenger on this segment
                            // only, which serve as the baseline for the count check below.
                            var previouslyAddedCancelProtect = purchasedCancelProtect.PassengerCancelProtect.SelectMany(ppc => ppc.PurchasedCancelProtect.Where(pc => ppc.PassengerKey == passengerSegment.PassengerKey && pc.SegmentKey == segment.SellKey)).ToList();
                            var cancelProtectSsr = new PassengerCancelProtectViewModel(CancelProtectJourney, null, false)
                            {
                                PassengerKey = passengerSegment.PassengerKey
                            };

                            foreach (var ssr in passengerSegment.Ssrs.Where(s => s.SsrCode == CancelProtectionCode))
                            {
                                var itemsForThisSsr = previouslyAddedCancelProtect.Where(ps => ps.SsrCode == ssr.SsrCode).ToList();
                                // An entry is added while the added count plus the purchased count
                                // does not yet equal the number of coded SSRs on the segment. With
                                // 2 such SSRs and 1 purchased, the first SSR gives 0+1≠2 and is
                                // added, and the second gives 1+1=2 and is skipped. With 2
                                // purchased, both are skipped.
                                if (!itemsForThisSsr.Any() || (cancelProtectSsr.PreviouslyAddedCancelProtect.Count(pab => pab.SegmentKey == segment.SellKey && pab.SsrCode == ssr.SsrCode) + itemsForThisSsr.Count) != passengerSegment.Ssrs.Count(segmentSsr => segmentSsr.SsrCode == ssr.SsrCode))
                                {
                                    // Only entries built for a new booking can be removed by the
                                    // user; any other source locks them.
                                    cancelProtectSsr.PreviouslyAddedCancelProtect.Add(new CancelProtectSelectionViewModel()
                                    {
                                        Cost = getCancelProtectSsrPrice(CancelProtectJourney.JourneyKey),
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
                            CancelProtectJourney.PassengerCancelProtect.Add(cancelProtectSsr);
                        }
                    }
                }
                cancelProtectJourneys.Add(CancelProtectJourney);
            }
            PreviouslyAddedCancelProtectJourneys = cancelProtectJourneys;
            // Needs both journey lists set; if either is null, an empty list is stored.
            PurchasedCancelProtect = convertCancelProtectToPassengerSsrAvailability(PreviouslyAddedCancelProtectJourneys, PurchasedCancelProtectJourneys);
            #endregion

        }

        /// <summary>
        /// A null availability gives a null selection; otherwise the price, key and code come from
        /// the availability and the currency from the booking's price summary.
        /// </summary>
        private CancelProtectSelectionViewModel PaxSsrAvailabilityToCancelProtectSelection(PassengerSsrAvailability ssr)
        {
            if (ssr == null)
            {
                return null;
            }

            return new CancelProtectSelectionViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                Cost = ssr.Price,
                DisplayName = SsrDisplayNames[ssr.SsrCode],
                SsrCode = ssr.SsrCode,
                SsrKey = ssr.SsrKey
            };
        }

        /// <summary>
        /// Takes the price from the first passenger entry of the first cancel-protection SSR for
        /// the journey and also stores it in _CancelProtectSsrPrice. An unknown journey or an
        /// absent code returns 0. Any exception is sent to GoAppCenter and also gives 0.
        /// </summary>
        private decimal getCancelProtectSsrPrice(string journeyKey)
        {
            try
            {
                var cancelProtectSsrs = AncillaryManager.Instance.SsrAvailability.JourneySsrs.Where(x => x.JourneyKey == journeyKey).SelectMany(o => o.Ssrs)?.ToList();
                if (cancelProtectSsrs != null)
                {
                    var cancelProtectSsr = cancelProtectSsrs.FirstOrDefault(o => o.SsrCode == CancelProtectionCode);
                    if (cancelProtectSsr != null)
                    {
                        _CancelProtectSsrPrice = cancelProtectSsr.PassengersAvailability.FirstOrDefault().Value.Price;
                        return _CancelProtectSsrPrice;
                    }
                }

            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
            return 0;
        }

        /// <summary>
        /// Flattens the journey view models into one list of PassengerSsrAvailability per journey.
        /// Each list holds the previously added entries for all passengers, then the purchased
        /// entries for passengers who are still checked in.
        /// </summary>
        private List<List<PassengerSsrAvailability>> convertCancelProtectToPassengerSsrAvailability(List<PassengerCancelProtectJourneyViewModel> previousList, List<PassengerCancelProtectJourneyViewModel> purchasedList)
        {
            var simplePassengerSsrList = new List<List<PassengerSsrAvailability>>();
            if(purchasedList == null || previousList == null)
            {
                return simplePassengerSsrList;
            }

            foreach (var previous in previousList)
            {
                // Journeys are paired by key here, unlike the position-based pairing in
                // addPurchasedCancelProtect.
                var purchase = purchasedList.FirstOrDefault(pItem => pItem.JourneyKey == previous.JourneyKey);

                var simpleCancelProtectList = new List<PassengerSsrAvailability>();
                if (previous?.PassengerCancelProtect != null)
                {
                    if (purchase?.PassengerCancelProtect != null)
                    {
                        foreach (var prevPaxcCancelProtectVM in previous.PassengerCancelProtect)
                        {
                            if (prevPaxcCancelProtectVM?.PreviouslyAddedCancelProtect != null)
                            {
                                foreach (var prevCancelProtectVM in prevPaxcCancelProtectVM.PreviouslyAddedCancelProtect)
                                {
                                    // Every entry's display name comes from CancelProtectionCode
                                    // rather than the entry's own SSR code.
                                    simpleCancelProtectList.Add(new PassengerSsrAvailability
                                    {
                                        SsrCode = prevCancelProtectVM.SsrCode,
                                        PassengerKey = prevPaxcCancelProtectVM.PassengerKey,
                                        Price = prevCancelProtectVM.Cost,
                                        SsrKey = prevCancelProtectVM.SsrKey,
                                        DisplayName = SsrDisplayNames[CancelProtectionCode]
                                    });
                                }
                            }
                        }

                        foreach (var purchasedpaxCancelProtectVM in purchase.PassengerCancelProtect)
                        {
                            if(CheckInManager.Instance.IsPassengerCheckedIn(purchasedpaxCancelProtectVM.PassengerKey) == true)
                            {
                                if (purchasedpaxCancelProtectVM?.PurchasedCancelProtect != null)
                                {
                                    foreach (var purchasedCancelProtectVM in purchasedpaxCancelProtectVM.PurchasedCancelProtect)
                                    {
                                        simpleCancelProtectList.Add(new PassengerSsrAvailability
                                        {
                                            SsrCode = purchasedCancelProtectVM.SsrCode,
                                            PassengerKey = purchasedpaxCancelProtectVM.PassengerKey,
                                            Price = purchasedCancelProtectVM.Cost,
                                            SsrKey = purchasedCancelProtectVM.SsrKey,
                                            DisplayName = SsrDisplayNames[CancelProtectionCode]
                                        });
                                    }
                                }
                            }
                        }
                            // An inner list is added only when both sides have passenger data, so
                            // a skipped journey shortens the outer list and its positions can
                            // differ from previousList.
                            simplePassengerSsrList.Add(simpleCancelProtectList);
                    }
                }
            }
            return simplePassengerSsrList;
        }
    }
}
