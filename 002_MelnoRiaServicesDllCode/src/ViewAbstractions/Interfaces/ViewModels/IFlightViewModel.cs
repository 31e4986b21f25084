/*
 * Contract for one flight in results: origin, destination, cities and terminals, standard times,
 * legs, stop count and fares. Read-only members such as Duration and the standard and business
 * fares, with their currency strings, are derived by implementations.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Collections.Generic;
    using MobileAbstractions.Utilities.Enumerations;

    public interface IFlightViewModel
    {
        #region Properties

        string DestinationCityTerminal { get; set; }

        string OriginCityTerminal { get; set; }

        string CabinOfService { get; set; }

        string Destination { get; set; }

        string OriginCityName { get; set; }

        string DestinationCityName { get; set; }

        string BackGround { get; set; }

        bool HasSumOfSectorFares { get; set; }

        bool IsInternational { get; set; }

        /// <summary>
        /// Enum-typed here, while IJourneyViewModel exposes JourneyFlightType as a string.
        /// </summary>
        FlightType JourneyFlightType { get; set; }

        string Origin { get; set; }

        string SellKey { get; set; }

        DateTime StandardTimeOfArrival { get; set; }

        DateTime StandardTimeOfDeparture { get; set; }

        string FlightStatus { get; set; }

        string Duration { get; }

        /// <summary>
        /// Legs of the flight; together with Stops it describes multi-leg flights.
        /// </summary>
        List<ILegViewModel> Legs { get; set; }

        /// <summary>
        /// Number of stops for multi-leg flights
        /// </summary>
        int Stops { get; set; }

        List<IFareViewModel> Fares { get; set; }

        string FlightDesignators { get; set; }
        IFlightFareSelectionViewModel StandardFare { get; }

        /// <summary>
        /// The standard fare and its currency as one read-only display string.
        /// </summary>
        string StandardFareWithCurrency { get; }

        IFlightFareSelectionViewModel BusinessFare { get; }

        string BusinessFareWithCurrency { get; }

        #endregion
    }
}
