/*
 * Decides whether a seat can be chosen while a booking is managed. A change is allowed unless the
 * passenger already held a seat on the current segment. That segment is matched by departure and
 * arrival station against AncillaryManager's previously assigned seats. Either the
 * AllowSeatChangePostBooking constant or the check-in flow lifts this limit.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Plugin.Toasts;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage
{
    public class ManageSeatViewModel : SeatViewModel
    {        
        public override bool IsAllowedSeat()
        {
            return IsCurrentPassengerAllowedSeatChange();
        }

        public virtual bool IsCurrentPassengerAllowedSeatChange()
        {
            // Checks the seat's assigned passenger when there is one, and otherwise the passenger
            // currently choosing.
            if (!HasCurrentPaxPurchasedSeat(AssignedPassengerNumber ?? CurrentPassengerKey) ||
                Constants.AllowSeatChangePostBooking ||
                BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                return true;
            }
            return false;
        }

        public virtual bool HasCurrentPaxPurchasedSeat(string passengerKey)
        {
            // JourneyIndex and SegmentIndex must be valid for the booking's CheckInJourneys, or
            // this indexing throws.
            Segment currentSegment = BookingManager.Instance.BookingDetail.CheckInJourneys[JourneyIndex].Journey.Segments.Items[SegmentIndex];
            // A previous entry with a null or empty UnitDesignator counts as having no seat.
            var previousSeatSelection = AncillaryManager.Instance.PreviouslyAssignedSeats.Find(s => 
                s.PassengerKey == passengerKey &&
                s.ArrivalStation == currentSegment.ArrivalStation &&
                s.DepartureStation == currentSegment.DepartureStation &&
                !String.IsNullOrEmpty(s.UnitDesignator));

            return (previousSeatSelection != null);
        }
    }
}
