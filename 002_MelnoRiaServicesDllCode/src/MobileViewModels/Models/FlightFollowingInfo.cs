/*
 * Holds one leg's following data for display. Nothing here computes or checks any value, so
 * whoever fills it decides how a missing gate or note appears.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using FlightDesignator = MelnoRia.Services.DllCode.MobileServices.Models.FlightDesignator;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Flight status of one leg: gates, notes, states and departure times.
    /// </summary>
    public class FlightFollowingInfo
    {
        /// <summary>
        /// The using alias makes this MobileServices.Models.FlightDesignator, so importing
        /// DotRezApi.Models does not change it.
        /// </summary>
        public FlightDesignator FlightDesignator { get; set; }

        public string DepartureStation { get; set; }

        public string ArrivalStation { get; set; }

        public string DepartureGate { get; set; }

        /// <summary>
        /// The scheduled gate and the actual one are kept apart, and likewise on arrival.
        /// </summary>
        public string ActualDepartureGate { get; set; }

        public string ArrivalGate { get; set; }

        public string ActualArrivalGate { get; set; }

        public string DepartureNote { get; set; }

        public string ArrivalNote { get; set; }

        public DepartureStatus DepartureStatus { get; set; }

        public ArrivalStatus ArrivalStatus { get; set; }

        public DepartureEvent DepartureTimes { get; set; }

        public LegStatus LegStatus { get; set; }

        public string BaggageClaim { get; set; }

        public string TailNumber { get; set; }
    }
}
