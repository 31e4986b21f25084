/*
 * Seat-map view model for managing a booking. Its proceed command only sends a Confirm_Seats
 * message. Whether it works on a single journey, and which continue label it shows, depends on
 * whether BookingManager holds a ManageBookingJourneyIndex. Each seat is built as a
 * ManageSeatViewModel, which blocks changes to seats a passenger already held.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;


namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage
{
    public class ManageSeatMapViewModel : SeatMapViewModel, ISeatMapViewModel
    {
        public ManageSeatMapViewModel(int journeyIndex, int segmentIndex) : base(journeyIndex, segmentIndex) {
            // This command is assigned after the base constructor has run, so it is the one in
            // place, and confirming is left to any subscriber of Confirm_Seats.
            ProcessSeatSelectionsCommand = new Command(() => { MessagingCenterWrapper.SendOnMainThread(this, "Confirm_Seats"); });
        }

        public override string DetermineNextButtonText()
        {
            if (BookingManager.Instance.ManageBookingJourneyIndex != null)
            {
                return ViewAbstractions.AppResources.BtnContinueBig;
            }
            return base.DetermineNextButtonText();
        }

        public override bool IsSingleJourneyMode()
        {
            return BookingManager.Instance.ManageBookingJourneyIndex != null;
        }

        public override ISeatViewModel BuildSeatViewModel(Unit unit, Dictionary<string, PassengerSeatGroupInfo> seatFees, Passenger seatMapPassenger, int journeyIndex, int segmentIndex)
        {
            // Each seat gets the currently selected passenger key and the passenger already
            // assigned to it. ManageSeatViewModel uses both to decide whether the seat may be
            // changed.
            return new ManageSeatViewModel
            {
                Unit = unit,
                CurrentPassengerKey = SelectedPaxKey,
                SeatFees = seatFees,
                AssignedPassenger = seatMapPassenger,
                JourneyIndex = journeyIndex,
                SegmentIndex = segmentIndex
            };
        }
    }
}
