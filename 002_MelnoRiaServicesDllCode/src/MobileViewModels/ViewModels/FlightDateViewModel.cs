/*
 * Groups flight view models under a single departure date. Flights starts as an empty list rather
 * than null, so items can be added to a new instance directly.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
   public class FlightDateViewModel : BaseViewModel,IFlightDateViewModel
   {
        public FlightDateViewModel() : base(false, false)
        {
        }

        public virtual DateTime DepartureDate { get; set; }
        public virtual List<IFlightViewModel> Flights { get; set; } = new List<IFlightViewModel>();
   }
}
