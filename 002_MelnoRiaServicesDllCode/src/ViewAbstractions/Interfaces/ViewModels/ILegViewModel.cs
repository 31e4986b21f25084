/*
 * Contract for one flight leg: stations, city names and terminals, an inventory id, nested leg
 * info, nests, Ssrs and operations info, scheduled times and a FlightDesignator model. Boarding
 * and seat fields sit alongside, and read-only members such as Origin, Duration and
 * FlightDesignators give display forms.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using MobileServices.Models;
    
    public interface ILegViewModel
    {
        #region Properties

        string ArrivalStation { get; set; }

        string OriginCityName { get; set; }

        string DestinationCityName { get; set; }

        string DestinationCityTerminal { get; set; }

        string DepartureStation { get; set; }

        string OriginCityTerminal { get; set; }

        long InventoryLegId { get; set; }

        ILegInfoViewModel LegInfo { get; set; }

        ILegNestsViewModel LegNests { get; set; }

        ILegSsrsViewModel LegSSRs { get; set; }

        string OperatingDisclosureType { get; set; }

        IOperationsInfoViewModel OperationsInfo { get; set; }

        DateTime Sta { get; set; }

        DateTime Std { get; set; }

        /// <summary>
        /// Uses the FlightDesignator model type, not IFlightDesignatorViewModel.
        /// </summary>
        FlightDesignator FlightDesignator { get; set; }

        short BoardingSequence { get; set; }

        short BoardingZone { get; set; }

        char SeatColumn { get; set; }

        short SeatRow { get; set; }

        /// <summary>
        /// Read-only; it sits alongside the settable DepartureStation and is derived by
        /// implementations.
        /// </summary>
        string Origin { get; }

        string Destination { get; }

        DateTime StandardTimeOfArrival { get; }

        DateTime StandardTimeOfDeparture { get; }

        string Duration { get; }

        string FlightDesignators { get; }
        #endregion
    }
}
