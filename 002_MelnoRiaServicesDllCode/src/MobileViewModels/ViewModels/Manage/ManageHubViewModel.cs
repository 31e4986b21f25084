/*
 * Hub view model for managing a booking: it starts the bag and seat flows and sets the main
 * button's label and command from the cost of the changes. Both flows first look for the first
 * journey with no departed flight. The search starts from ManageBookingJourneyIndex (or 0) and
 * moves on to later journeys only when the whole booking is managed. A nonzero result is written
 * back to BookingManager before the service call. Navigation and errors go out as
 * MessagingCenterWrapper messages and toasts, and the button is rebuilt whenever the price summary
 * changes.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage
{
    public class ManageHubViewModel : HubViewModel
    {
        public ManageHubViewModel() : base() { }

        public override async void FetchBagOptions()
        {
            // Cached SSR availability with at least one journey skips both the fetch and the
            // departed-flight check, and navigation to bags happens at once.
            if (AncillaryManager.Instance.SsrAvailability != null && AncillaryManager.Instance.SsrAvailability.JourneySsrs.Count > 0)
            {
                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Bags");
            }
            else
            {
                int indexOfFirstFlightToFetch = getFirstJourneyWithoutDepartedFlight();

                if (indexOfFirstFlightToFetch >= 0)
                {
                    // A result of 0 leaves ManageBookingJourneyIndex as it was, so a null value
                    // stays null and the bag and seat views stay in multi-journey mode. Any later
                    // index is stored.
                    BookingManager.Instance.ManageBookingJourneyIndex = (indexOfFirstFlightToFetch > 0 ? indexOfFirstFlightToFetch : BookingManager.Instance.ManageBookingJourneyIndex);
                    
                    IsBusy = true;

                    var result = await Services.dotREZ.SSRService.Instance.FetchAllSSRS();

                    if (result.DidSucceed)
                    {
                        MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Bags");
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                    }
                    // IsBusy is cleared after both success and failure.
                    IsBusy = false;
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast {Type = Plugin.Toasts.ToastNotificationType.Info, Title = ViewAbstractions.AppResources.DepartedFlightsHeader, Description = ViewAbstractions.AppResources.AllJourneysHaveDeparted });
                }
            }
        }

        public override async void FetchSeatOptions()
        {
            int indexOfFirstFlightToFetch = getFirstJourneyWithoutDepartedFlight();

            if (indexOfFirstFlightToFetch >= 0)
            {
                IsBusy = true;

                BookingManager.Instance.ManageBookingJourneyIndex = (indexOfFirstFlightToFetch > 0 ? indexOfFirstFlightToFetch : BookingManager.Instance.ManageBookingJourneyIndex);
                // Clears cached seat maps before fetching the maps of the chosen journey.
                AncillaryManager.Instance.SeatMaps = new List<SeatMap>();

                var result = await Services.dotREZ.SeatMapService.Instance.FetchSeatMaps(indexOfFirstFlightToFetch);
                // On success IsBusy is left set here; only the failure branch clears it.
                if (result.DidSucceed)
                {
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Seats");
                }
                else
                {
                    IsBusy = false;
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Info, Title = ViewAbstractions.AppResources.DepartedFlightsHeader, Description = ViewAbstractions.AppResources.AllJourneysHaveDeparted });
            }
        }

        /// <summary>
        /// Returns the index of the first journey, from GetJourneyIndex onward, that has no
        /// departed flight, or -1 if there is none. For example, with three journeys where journey
        /// 0 has departed and journey 1 has not, a start of 0 returns 1 when ManageWholeBooking is
        /// set, and -1 when it is not.
        /// </summary>
        private int getFirstJourneyWithoutDepartedFlight()
        {
            int indexOfFirstFlight = GetJourneyIndex();
            Journey currentJourney = BookingManager.Instance.BookingDetail.CheckInJourneys[indexOfFirstFlight].Journey;
            while (currentJourney.HasDepartedFlight)
            { 
                // Moves on only while a next journey exists, meaning index + 1 is still at most
                // the last index.
                if (BookingManager.Instance.ManageWholeBooking && indexOfFirstFlight + 1 <= BookingManager.Instance.BookingDetail.CheckInJourneys.Count - 1)
                {
                    currentJourney = BookingManager.Instance.BookingDetail.CheckInJourneys[++indexOfFirstFlight].Journey;
                }
                else
                {
                    indexOfFirstFlight = -1;
                    break;
                }
            }
            return indexOfFirstFlight;
        }

        /// <summary>
        /// A null ManageBookingJourneyIndex maps to the first journey.
        /// </summary>
        public virtual int GetJourneyIndex()
        {
            return BookingManager.Instance.ManageBookingJourneyIndex != null ? (int)BookingManager.Instance.ManageBookingJourneyIndex : 0;
        }
        /// <summary>
        /// Zero cost with bags or seats added in the cart gives a save button that commits the
        /// booking. Zero cost with nothing added gives a home button, and a positive cost gives a
        /// payment button. A negative TotalCost changes neither ButtonText nor
        /// ButtonProceedCommand.
        /// </summary>
        public virtual void UpdateButtonTextAndAction()
        {
            if (TotalCost == 0)
            {
                // Journey lists that are null or empty do not count as added items.
                if (BookingManager.Instance.ShoppingCart.BagsAdded.Exists(o => o != null && o.Count > 0) ||
                    BookingManager.Instance.ShoppingCart.SeatsAdded.Exists(o => o != null && o.Count > 0))
                {
                    ButtonText = ViewAbstractions.AppResources.BtnSaveChangesBig;
                    ButtonProceedCommand = new Command(() => { commitBooking(); });
                }
                else
                {
                    ButtonText = ViewAbstractions.AppResources.BtnHomeBig;
                    ButtonProceedCommand = new Command(() => { MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Home"); });
                }
            }
            else if (TotalCost > 0)
            {
                ButtonText = ViewAbstractions.AppResources.BtnProceedToPaymentBig;
                ButtonProceedCommand = new Command(() => { FetchPaymentMethods(); });
            }
        }

        /// <summary>
        /// Commits the booking through the booking service. On success it navigates home; on
        /// failure it shows the returned error message in a toast. IsBusy is cleared in both cases.
        /// </summary>
        private async void commitBooking()
        {
            IsBusy = true;
            var commitBookingResult = await Services.dotREZ.BookingService.Instance.CommitBooking();
            if (commitBookingResult.DidSucceed)
            {
                IsBusy = false;
                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Home");
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast { Title = ViewAbstractions.AppResources.Error, Description = commitBookingResult.ErrorMessage });
                IsBusy = false;
            }
        }

        /// <summary>
        /// The base handling runs first, then the button is rebuilt from the current TotalCost.
        /// </summary>
        public override void OnPriceSummaryChanged()
        {
            base.OnPriceSummaryChanged();
            UpdateButtonTextAndAction();
        }
    }
}
