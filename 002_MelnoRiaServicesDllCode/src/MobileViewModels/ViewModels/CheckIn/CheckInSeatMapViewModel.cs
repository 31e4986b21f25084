/*
 * Seat map used during check-in. It reuses the manage-booking seat map but restricts the passenger
 * list to the passengers chosen for check-in. It always works in single-journey mode, and the next
 * button text depends on whether another segment follows.
 */
using System.Linq;
using System.Collections.Generic;

using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn {
    public class CheckInSeatMapViewModel : ManageSeatMapViewModel {
        public CheckInSeatMapViewModel(int journeyIndex, int segmentIndex) : base(journeyIndex, segmentIndex) {
            // When PassengerKeys is null or empty the filter is skipped, and every passenger from
            // the base class stays selectable.
            if (CheckInManager.Instance.PassengerKeys != null && CheckInManager.Instance.PassengerKeys.Count > 0) {
                ContextPassengers = ContextPassengers.Where(p => CheckInManager.Instance.PassengerKeys.Contains(p.PassengerKey)).ToList();
            }
        }

        public override string DetermineNextButtonText() {
            if (HasAnotherSegment()) {
                return AppResources.NextFlight;
            }
            return AppResources.BtnContinueBig;
        }

        public override bool IsSingleJourneyMode() {
            // Always true, whatever journey or segment index was passed in.
            return true;
        }

        public override ISeatViewModel BuildSeatViewModel(Unit unit, Dictionary<string, PassengerSeatGroupInfo> seatFees, Passenger seatMapPassenger, int journeyIndex, int segmentIndex) {
            // Each seat is tied to the currently selected passenger key, so seat fees and the
            // assignment are shown from that passenger's point of view.
            return new ManageSeatViewModel {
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
