/*
 * Groups the flights that depart on one date. The constructor starts Flights empty so callers can
 * add to it at once.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class FlightDate
    {
        public FlightDate()
        {
            this.Flights = new List<Flight>();
        }

        public DateTime DepartureDate { get; set; }
        public List<Flight> Flights { get; set; }
    }
}
