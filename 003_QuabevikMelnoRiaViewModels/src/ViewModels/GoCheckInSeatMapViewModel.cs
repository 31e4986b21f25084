/*
 * Check-in variant of the seat map that overrides seat reassignment to auto-assign seats, re-read
 * them, then refresh the price summary.
 */
using System;
using System.Threading.Tasks;
using Quabevik.MelnoRia.ViewModels.Managers;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoCheckInSeatMapViewModel : GoManageSeatMapViewModel
    {
        public GoCheckInSeatMapViewModel(int journeyIndex, int segmentIndex) : base(journeyIndex, segmentIndex) { }

        protected override async Task ProcessSeatReassignment()
        {
            // Each call is awaited in turn, so seats are read back only after auto-assignment
            // completes and the price summary is requested last.
            await GoAncillaryManager.Instance.AutoAssignSeats();
            await GoAncillaryManager.Instance.RetrievePassengerSeatsInState();
            await BookingService.Instance.RetrievePriceSummary();
        }
    }
}
