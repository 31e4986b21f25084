/*
 * Adapts the manage-booking hub to check-in by reusing ManageHubViewModel and overriding its
 * hooks, so that only the journey, index and passenger keys held by CheckInManager count. That
 * shared state, filled while check-in details load, decides which seat maps are fetched, which
 * journeys are skipped, whether bags or seats count as purchased, and which passenger rows go onto
 * the seat and bag cards. The main button leads to the security page when nothing is owed and to
 * payment when TotalCost is positive. Seat and bag screens are reached through MessagingCenter
 * messages sent on the main thread once the needed data is available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn {
    public class CheckInHubViewModel : ManageHubViewModel {
        public CheckInHubViewModel() : base() {
        }

        public override void UpdateButtonTextAndAction() {
            // The continue-to-security default stays in place when TotalCost is negative, since
            // neither branch below matches, e.g. TotalCost 0 gives continue, 25 gives payment, and
            // -5 keeps the default.
            ButtonText = AppResources.BtnContinueBig;
            ButtonProceedCommand = new Command(() => {
                navigateToSecurityPage();
            });

            if (TotalCost == 0) {
                ButtonText = AppResources.BtnContinueBig;
                ButtonProceedCommand = new Command(() => {
                    navigateToSecurityPage();
                });
            }
            else if (TotalCost > 0) {
                ButtonText = AppResources.BtnProceedToPaymentBig;
                ButtonProceedCommand = new Command(() => { FetchPaymentMethods(); });
            }
        }

        private async void navigateToSecurityPage() {
            var securityPage = DependencyService.Get<ISecurityPage>(DependencyFetchTarget.NewInstance);
            await View.Navigation.PushSingleAsync((ContentPage) securityPage);
        }

        public int GetJourneyIndex() {
            // A null index in the manager becomes -1, which FetchSeatOptions treats as no journey.
            return CheckInManager.Instance.JourneyIndex ?? -1;
        }

        public override async void FetchSeatOptions() {
            IsBusy = true;
            var journeyIndex = GetJourneyIndex();
            if (journeyIndex > -1) {
                AncillaryManager.Instance.SeatMaps = new List<SeatMap>();
                if (journeyIndex > 0) {
                    //add a placeholder
                    AncillaryManager.Instance.SeatMaps = new List<SeatMap>();
                    AncillaryManager.Instance.SeatMaps.Add(new SeatMap());
                }

                // IsBusy is left true on success; only the failure path clears it here, before the
                // error toast.
                var seatMapResult = await SeatMapService.Instance.FetchSeatMaps(journeyIndex);
                if (seatMapResult.DidSucceed) {
                    MessagingCenterWrapper.SendOnMainThread<CheckInHubViewModel>(this, "NavigateTo_Seats");
                }
                else {
                    IsBusy = false;
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(seatMapResult));
                }
            }
            else {
                // IsBusy was set before the index check, so it is cleared on this path too.
                IsBusy = false;
                ToastManager.Instance.ShowToast(new Toast() {
                    Title = "Seats", Description = "Issue retrieving seats. Please try again later"
                });
            }
        }

        public override async void FetchBagOptions() {
            // Seat-free bag navigation uses cached SSR availability when it holds at least one
            // journey SSR; otherwise SSRs are fetched first and IsBusy surrounds only that fetch.
            if (AncillaryManager.Instance.SsrAvailability != null && AncillaryManager.Instance.SsrAvailability.JourneySsrs.Count > 0) {
                MessagingCenterWrapper.SendOnMainThread<CheckInHubViewModel>(this, "NavigateTo_Bags");
            }
            else {
                IsBusy = true;
                var result = await SSRService.Instance.FetchAllSSRS();
               
                if (result.DidSucceed) {
                    MessagingCenterWrapper.SendOnMainThread<CheckInHubViewModel>(this, "NavigateTo_Bags");
                }
                else {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                }

                IsBusy = false;
            }
        }

        public override bool ShouldSkipJourney(string departureStation, string arrivalStation) {
            // The station arguments are not consulted; a journey is skipped when CheckInManager
            // has no journey or its journey has no Segments.
            if (CheckInManager.Instance.Journey != null) {
                return (CheckInManager.Instance.Journey.Segments == null);
            }

            return true;
        }

        public override bool ShouldSkipJourney(string sellKey) {
            // Every journey except the one being checked in is skipped; with no check-in journey
            // set, nothing is skipped.
            if (CheckInManager.Instance.Journey != null) {
                return (CheckInManager.Instance.Journey.SellKey == sellKey) ? false : true;
            }

            return false;
        }

        public override bool DidPurchaseBags(List<List<PassengerSsrAvailability>> purchasedBags) {
            // purchasedBags is read in step with BookingDetail.CheckInJourneys, so more lists than
            // check-in journeys make the indexer throw. The result is true as soon as any SSR in
            // any list belongs to a passenger key in CheckInManager, provided a check-in journey
            // is set.
            for (var i = 0; i < purchasedBags.Count; i++) {
                var journey = BookingManager.Instance.BookingDetail.CheckInJourneys[i].Journey;

                if (purchasedBags[i].Count > 0) {
                    if (CheckInManager.Instance.Journey != null) {
                        var checkInJourney = CheckInManager.Instance.Journey;
                        foreach (var ssr in purchasedBags[i]) {
                            if (CheckInManager.Instance.PassengerKeys.Contains(ssr.PassengerKey)) {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        public override bool DidPurchaseSeats(List<PassengerSeat> assignedSeats) {
            // The answer comes from AncillaryManager's previously assigned seats: true when any of
            // them belongs to a check-in passenger key.
            foreach (var seat in AncillaryManager.Instance.PreviouslyAssignedSeats) {
                if (CheckInManager.Instance.PassengerKeys.Contains(seat.PassengerKey)) {
                    return true;
                }
            }

            return false;
        }

        protected override void ProcessSeatEntryData(Segment segmentItem, CardSubJourney entry) {
            foreach (var seat in AncillaryManager.Instance.PreviouslyAssignedSeats) {
                // A seat is listed only when it belongs to a check-in passenger and its stations
                // match this segment's departure and arrival stations.
                if (CheckInManager.Instance.PassengerKeys.Contains(seat.PassengerKey) && seat.ArrivalStation == segmentItem.ArrivalStation && seat.DepartureStation == segmentItem.DepartureStation) {
                    if (BookingManager.Instance.PassengersModel.Passengers != null) {
                        var thisPassenger = new Passenger();

                        foreach (var traveller in BookingManager.Instance.PassengersModel.Passengers) {
                            if (seat.PassengerKey.Equals(traveller.PassengerKey)) {
                                thisPassenger = traveller;
                                break;
                            }
                        }

                        // Each row pairs the seat's unit designator with the passenger's title,
                        // first and last name separated by spaces.
                        var passengerData = new KeyValuePair<string, string>(seat.UnitDesignator, thisPassenger.Name.Title + " " + thisPassenger.Name.First + " " + thisPassenger.Name.Last);
                        entry.Data.Add(passengerData);
                    }
                }
            }
        }

        protected override void ProcessBagsEntryData(Journey journey, Passenger passenger, PassengerSsrAvailability passengerSsr, ICardSubViewModel bagsData) {
            if (CheckInManager.Instance.PassengerKeys.Contains(passengerSsr.PassengerKey)) {
                var passengerData = new KeyValuePair<string, string>(passengerSsr.SsrCode, passenger.Name.Title + " " + passenger.Name.First + " " + passenger.Name.Last);

                // An existing card entry is found by sell key so that each further passenger on
                // the same journey adds to one entry.
                var entry = (CardSubJourney) bagsData?.Journeys?.FirstOrDefault(x => ((CardSubJourney) x).SellKey == journey.SellKey);

                if (entry == null) {
                    entry = new CardSubJourney() {
                        DepartureStation = journey.Designator.Origin,
                        ArrivalStation = journey.Designator.Destination,
                        SellKey = journey.SellKey
                    };
                    entry.Data = new List<KeyValuePair<string, string>>();

                    // An entry for a skipped journey is still filled but not kept in bagsData, so
                    // the next passenger on that journey builds a fresh one.
                    if (!ShouldSkipJourney(entry.DepartureStation, entry.ArrivalStation)) {
                        bagsData.Journeys.Add(entry);
                    }
                }

                entry.Data.Add(passengerData);
            }
        }
    }

}
