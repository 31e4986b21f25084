/*
 * A check-in version of the manage-booking hub view model. It limits ancillary cards and purchase
 * checks to passengers already checked in on the CheckInManager journey, and picks the proceed
 * button's text and command from the total cost and the insurance state. Both ways to continue,
 * the security page and payment, require every check-in passenger to hold a previously assigned
 * seat on every segment, unless auto check-in is selected. Button updates also report to the
 * resource service whether payment is due.
 */
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using System;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Passenger;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoCheckInHubViewModel : GoManageHubViewModel
    {
        public GoCheckInHubViewModel() : base()
        {
            // The insurance hub's command, when run, makes the proceed button re-query CanExecute.
            // Its own can-execute reads IsBusy and GoInsuranceHub at call time, so it is false
            // while busy or when insurance is unavailable.
            GoInsuranceHub = new GoInsuranceHubCheckinViewModel()
            {
                ProceedCommandCanExecute = new Xamarin.Forms.Command(() =>
                    {
                        ((Command)ButtonProceedCommand).ChangeCanExecute();
                    }
                    , () => { return !IsBusy && GoInsuranceHub.IsInsuranceAvailable; })
            };

            // Both counts are nullable ints, and a comparison with null is false, so the
            // auto-assigned text is set only when both counts are known. For example, 1 committed
            // seat against 3 passengers sets it; 3 against 3 does not.
            var checkinCount = AncillaryManager.Instance.CommittedPurchasedSeats?.Count;

            var totalPassengers = BookingManager.Instance.PassengersModel?.Passengers?.Count;

            if (checkinCount < totalPassengers)
            {
                SeatsCardText = AppResources.SeatsCardAutoAssignedText;
            }

            // With auto check-in the seat card is hidden, and FetchSeatOptions then loads seats
            // only if IsGoSelectSeatAvailable is true.
            if (CheckInManager.Instance?.IsAutoCheckinSelected ?? false)
            {
                IsSeatAvailable = false;
            }
        }

        #region Properties

        /// <summary>
        /// Always a one-element list. That element is null when CheckInManager.Instance is null.
        /// </summary>
        public override List<Journey> CabinJourneys => new List<Journey>() { CheckInManager.Instance?.Journey };

        public override bool ShouldShowChangeBooking => false;

        #endregion



        #region custom Methods
        /// <summary>
        /// Passengers who are not checked in are skipped, so their priority data never reaches the
        /// base processing.
        /// </summary>
        protected override void ProcessPriorityCheckInsEntryData(Journey journey, Passenger passenger, PassengerSsrAvailability passengerSsr, ICardSubViewModel priorityCheckInsData)
        {
            if (CheckInManager.Instance.IsPassengerCheckedIn(passenger.PassengerKey))
                base.ProcessPriorityCheckInsEntryData(journey, passenger, passengerSsr, priorityCheckInsData);
        }

        public override bool DidPurchasePriorityCheckIns(List<List<PassengerSsrAvailability>> purchasedPriorityCheckIns)
        {
            try
            {
                // Flattens the PurchasedPriorityCheckIns property, not the argument, and looks for
                // any entry belonging to a check-in passenger.
                var purchasedPriorityControlSsrs = PurchasedPriorityCheckIns.SelectMany(o => o).ToList().Any(o => CheckInManager.Instance.PassengerKeys.Contains(o.PassengerKey));

                var checkedInPriorityControlSsrs = BookingRetrievalManager.Instance.RetrievedPurchasedSSRS.Any(o => o.SsrCode == GoAncillaryManager.PriorityBaggageCode);

                // Both conditions must hold. Any exception, such as from a null collection, yields
                // false.
                return purchasedPriorityControlSsrs && checkedInPriorityControlSsrs;

            }
            catch { return false; }
        }

        public override void ProcessWeaponsEntryData(Journey journey, Passenger passenger, PassengerSsrAvailability passengerSsr, ICardSubViewModel weaponsData)
        {
            if (CheckInManager.Instance.IsPassengerCheckedIn(passenger.PassengerKey))
                base.ProcessWeaponsEntryData(journey, passenger, passengerSsr, weaponsData);
        }

        public override bool DidPurchaseWeapons(List<List<PassengerSsrAvailability>> purchasedWeapons)
        {
            if (purchasedWeapons == null) return false;
            // A null outer list gives false. A null inner list fails the x?.Count > 0 test and is
            // skipped. The result is true as soon as one inner list has an entry for a checked-in
            // passenger.
            return purchasedWeapons.Any(x => x?.Count > 0 && x.Any(o => CheckInManager.Instance.IsPassengerCheckedIn(o.PassengerKey)));
        }

        protected override void ProcessBagsEntryData(Journey journey, Passenger passenger, PassengerSsrAvailability passengerSsr, ICardSubViewModel bagsData)
        {
            if (CheckInManager.Instance.IsPassengerCheckedIn(passenger.PassengerKey))
                base.ProcessBagsEntryData(journey, passenger, passengerSsr, bagsData);
        }

        public override bool DidPurchaseBags(List<List<PassengerSsrAvailability>> purchasedBags)
        {
            if (purchasedBags == null) return false;
            return purchasedBags.Any(x => x?.Count > 0 && x.Any(o => CheckInManager.Instance.IsPassengerCheckedIn(o.PassengerKey)));
        }

        public override void UpdateButtonTextAndAction()
        {
            // These defaults stand only if neither branch below matches, and then no payment
            // status is logged.
            ButtonText = Services.Helpers.GoHelper.GetResourceString("BtnContinue");
            ButtonProceedCommand = new Command(navigateToSecurityPage);
            //complete flow
            if (this.TotalCost == 0 && (GoInsuranceHub?.IsInsuranceSelected != true || GoInsuranceHub?.IsInsuranceAvailable != true))
            {
                ButtonText = "Continue";
                ButtonProceedCommand = new Command(navigateToSecurityPage);
                CheckinLogCalled("no");
            }
            else if ((this.TotalCost > 0) ||
                ((GoInsuranceHub?.IsInsuranceSelected ?? true) && (GoInsuranceHub?.IsInsuranceAvailable ?? true)))
            {
                ButtonText = Services.Helpers.GoHelper.GetResourceString("BtnProceedToPaymentBig");
                ButtonProceedCommand = new Command(ProceedtoPayment);
                CheckinLogCalled("yes"); // insurance only or insurance and Booking Changes 
            }
        }

        /// <summary>
        /// Under auto check-in the seat check is skipped. Otherwise a missing seat shows a warning
        /// toast and no page is pushed.
        /// </summary>
        private async void navigateToSecurityPage()
        {
            if (CheckInManager.Instance?.IsAutoCheckinSelected ?? false)
            {
                var page = DependencyService.Get<ISecurityPage>(DependencyFetchTarget.NewInstance);
                await ((IBaseContentPage)View).Navigation.PushSingleAsync((ContentPage)page);
            }
            else
            {
                if (CheckSeatRestriction()==true)
                {
                    var page = DependencyService.Get<ISecurityPage>(DependencyFetchTarget.NewInstance);
                    await ((IBaseContentPage)View).Navigation.PushSingleAsync((ContentPage)page);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = "Error",
                        Description = "Please select the seat for all selected passenger/s for check-in",
                        Type = Plugin.Toasts.ToastNotificationType.Warning
                    }); ;
                }
            }          
        }

        public override void OnPriceSummaryChanged()
        {
            // The base handler runs first, so the button logic sees whatever state it updated.
            base.OnPriceSummaryChanged();
            UpdateButtonTextAndAction();
        }

        public override async void FetchSeatOptions()
        {
            if (IsSeatAvailable || IsGoSelectSeatAvailable)
            {
                // The loading flag is raised around the seat reload and cleared afterwards, even
                // when there are no committed seats to pass on.
                IsSeatLoading = true;
                var purchasedSeats = GoAncillaryManager.Instance.CommittedPurchasedSeats;
                if (purchasedSeats != null)
                {
                    await SeatManager.Instance.OnClickSelectSeats(purchasedSeats, false);
                }
              
                IsSeatLoading = false;
            }
        }
        #endregion

        protected override Tuple<DateTime?, string> SetMealRestrictionTime()
        {
            // A null Journey gives DateTime.MinValue and an empty station. A Journey of another
            // type fails the as cast and gives two nulls.
            if (Journey == null) return new Tuple<DateTime?, string>(default(DateTime), string.Empty);

            var journey = Journey as Journey;
            return new Tuple<DateTime?, string>(journey?.DepartureDate, journey?.DepartureStation);
        }

        public override int GetJourneyIndex()
        {
            var journeyIndex = CheckInManager.Instance.JourneyIndex;
            // A null index maps to -1.
            return journeyIndex == null ? -1 : journeyIndex.Value;
        }

        public async void CheckinLogCalled(string status)
        {
            // Records whether this call set IsBusy, so it only clears a busy flag it raised itself
            // and leaves a flag owned by another operation alone.
            bool IsLoadingCalled = false;
            try
            {
                if (IsBusy == false) { IsLoadingCalled = IsBusy = true; }
                // Sends the IsPaymentDue status name with "yes" or "no". The local paymentDue flag
                // changes only when the service reports success.
                var response = await DependencyService.Get<IGoResourceService>().UpdateCheckinDetails(CheckinLogStatus.IsPaymentDue.ToString(), status);
                if (response?.DidSucceed ?? false)
                {
                    SaveCheckinModel.Instance.paymentDue = status == "yes" ? true : false;
                }

                if (IsLoadingCalled)
                {
                    IsBusy = false;
                }
            }
            catch
            {
                if (IsLoadingCalled)
                {
                    IsBusy = false;
                }
            }
        }
        /// <summary>
        /// The same seat gate as navigateToSecurityPage, but it leads to the base payment-method
        /// fetch. Any exception is reported to GoAppCenter instead of propagating.
        /// </summary>
        public void ProceedtoPayment()
        {
            try
            {
                if (CheckInManager.Instance?.IsAutoCheckinSelected ?? false)
                {
                    base.FetchPaymentMethods();
                }
                else
                {
                    if (CheckSeatRestriction()==true)
                    {
                        base.FetchPaymentMethods();
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Title = "Error",
                            Description = "Please select the seat for all selected passenger/s for check-in",
                            Type = Plugin.Toasts.ToastNotificationType.Warning
                        }); ;
                    }
                }
            }
            catch (Exception ex)
            {
                Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }

        }

        public bool CheckSeatRestriction()
        {
            // Starts true, so no journey or no passenger keys counts as passing. After a caught
            // exception it returns whatever value it had reached by then.
            bool HasAutoCheckin = true;
            try
            {
                if (CheckInManager.Instance?.Journey!=null)
                {
                    if (CheckInManager.Instance?.PassengerKeys?.Count > 0)
                    {
                        foreach (var segment in CheckInManager.Instance.Journey?.Segments.Items)
                        {
                            
                            foreach (var PaxKey in CheckInManager.Instance.PassengerKeys)
                            {
                                // Seats match on segment SellKey and passenger key. With 2
                                // segments and 2 passengers, all 4 pairs need a seat, so 3
                                // assigned seats give false.
                                if (GoAncillaryManager.Instance.PreviouslyAssignedSeats.Any(x => x.SegmentKey == segment.SellKey && x.PassengerKey == PaxKey) == false)
                                {
                                    HasAutoCheckin = false;
                                }
                            }
                        }
                    }


                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return HasAutoCheckin;
        }
    }
}
