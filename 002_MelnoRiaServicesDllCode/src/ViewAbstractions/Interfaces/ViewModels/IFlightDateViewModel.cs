/*
 * Contract grouping the flights available on one departure date.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Collections.Generic;

    public interface IFlightDateViewModel
    {
        #region Properties

        DateTime DepartureDate { get; set; }

        /// <summary>
        /// A mutable List, so callers can add or remove flights in place.
        /// </summary>
        List<IFlightViewModel> Flights { get; set; }

        #endregion
    }
}
