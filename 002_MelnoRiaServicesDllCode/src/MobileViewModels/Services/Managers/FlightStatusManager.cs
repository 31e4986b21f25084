/*
 * Holds the state of one flight status search as a shared instance, created on first read of
 * Instance: the airline code, whether the search is by cities or by flight number, the date,
 * flight type, origin and destination stations and the returned flight data. Nothing here checks
 * or clears these values; callers assign them directly or through the two station setters.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class FlightStatusManager : BaseManager
    {
        private static FlightStatusManager _instance;

        public static FlightStatusManager Instance => _instance ?? (_instance = new FlightStatusManager());

        /// <summary>
        /// Every new instance starts with "NV" until a caller assigns another code.
        /// </summary>
        public virtual string AirlineCode { get; set; } = "NV";
        public virtual bool IsSearchByCities { get; set; }
        public virtual string FlightNumber { get; set; }
        public virtual DateTime DepartureDate { get; set; }
        public virtual TripInfoFlightType FlightType { get; set; }
        public virtual List<FlightInfo> FlightInfoData { get; set; }
        public virtual Station SelectedOriginStation { get; set; }
        public virtual Station SelectedDestinationStation { get; set; }

        public virtual void SetSelectedOriginStation(Station station)
        {
            SelectedOriginStation = station;
        }

        public virtual void SetSelectedDestinationStation(Station station)
        {
            SelectedDestinationStation = station;
        }
    }
}
