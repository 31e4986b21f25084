using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One leg of a multi-city search: origin, destination and departure date, and the low-fare
    /// window last requested around that date.
    /// </summary>
    public class TripPlaces
    {
        public IStationViewModel OriginStation { get; set; }

        public IStationViewModel DestinationStation { get; set; }

        public DateTime DepartureDate { get; set; }

        public DateTime LowFareBeginDate { get; set; }

        public DateTime LowFareEndDate { get; set; }
    }
}
