/*
 * Event data for a seat change: the SeatEvents kind and, optionally, the affected seat view model
 * and initials. The three constructors each set more of these values; anything not passed stays
 * null, and every value can still be set afterwards.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Utilities
{
    public class SeatChangedEventArgs : EventArgs
    {
        public virtual SeatEvents Event { get; set; }
        public virtual ISeatViewModel SeatViewModel { get; set; }
        public virtual string Initials { get; set; }
        public SeatChangedEventArgs(SeatEvents seatEvent)
        {
            Event = seatEvent;
        }

        public SeatChangedEventArgs(SeatEvents seatEvent, ISeatViewModel seatViewModel)
        {
            Event = seatEvent;
            SeatViewModel = seatViewModel;
        }

        public SeatChangedEventArgs(SeatEvents seatEvent, ISeatViewModel seatViewModel, string initials)
        {
            Event = seatEvent;
            SeatViewModel = seatViewModel;
            Initials = initials;
        }
    }
}
