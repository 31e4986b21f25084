/*
 * Represents one flight in availability results with its legs and fares, and derives display
 * values from them. The fare getters match each Fare's ProductClass against the strings held in
 * the running Xamarin.Forms application's resources under StandardFareProductClass and
 * BusinessFareProductClass, so Application.Current must exist when they are read. Duration looks
 * up station time zones in ResourcesManager.Instance.Stations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class Flight
    {
        public string CabinOfService { get; set; }
        public string Destination { get; set; }
        public bool HasSumOfSectorFares { get; set; }
        public bool IsInternational { get; set; }
        public FlightType JourneyFlightType { get; set; }
        public string Origin { get; set; }
        public string SellKey { get; set; }
        public DateTime StandardTimeOfArrival { get; set; }
        public DateTime StandardTimeOfDeparture { get; set; }
        public string FlightStatus { get; set; }
        [Obsolete("Should not be used calculate duration in the ViewModel")]
        public string Duration
        {
            get
            {
                // Stations are matched by IATA code. If either Origin or Destination has no match,
                // the getter returns N/A without computing anything.
                var departureInfo = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == Origin);
                var arrivalInfo = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == Destination);
                if (departureInfo == null || arrivalInfo == null)
                {
                    return "N/A";
                }
                // Each local standard time is converted to UTC with its own station's time zone,
                // so the subtraction holds across zones. If the conversions give 09:00 and 10:30
                // UTC, the result is "1h 30m".
                DateTime departureTime = TimeZoneHelper.ConvertToUtc(StandardTimeOfDeparture, departureInfo.TimeZoneCode);
                DateTime arrivalTime = TimeZoneHelper.ConvertToUtc(StandardTimeOfArrival, arrivalInfo.TimeZoneCode);
                TimeSpan duration = (arrivalTime - departureTime);
                return duration.Hours + "h " + duration.Minutes + "m";
            }
        }
        public int Stops { get; set; }
        /// <summary>
        /// Legs and Fares start as empty lists, and the fare getters' Count checks depend on that.
        /// </summary>
        public List<Leg> Legs { get; set; } = new List<Leg>();
        public string FlightDesignators { get; set; }
        public List<Fare> Fares { get; set; } = new List<Fare>();
        public FlightFareSelection StandardFare
        {
            get
            {
				// Builds a new selection each call from the first fare whose product class equals
				// the standard resource value, pointing back to this flight. It returns null when
				// Fares is empty or no fare matches.
				if (Fares.Count > 0)
				{
					foreach (Fare fare in Fares)
					{
						if (fare.ProductClass == (string)Xamarin.Forms.Application.Current.Resources["StandardFareProductClass"])
						{
							FlightFareSelection selection = new FlightFareSelection();
							selection.Flight = this;
							selection.Fare = fare;
							return selection;
						}
					}
					return null;
				}
				return null;
			}
        }
        public string StandardFareWithCurrency
        {
			get
			{
				// Uses the first standard fare that has passenger fares and whose first passenger
				// fare has service charges. A matching fare without these is passed over and the
				// loop goes on.
				if (Fares.Count > 0)
				{
					foreach (Fare fare in Fares)
					{
						if (fare.ProductClass == (string)Xamarin.Forms.Application.Current.Resources["StandardFareProductClass"])
						{
							if (fare.PassengerFares.Any())
							{
								PassengerFare pFare = fare.PassengerFares.ElementAt(0);
								if (pFare.ServiceCharges.Any())
								{
									// FareAmount is formatted with the current culture and
									// followed by the first service charge's currency code. For
									// example, 49.5 with EUR gives "49.5 EUR" under a culture that
									// uses a dot.
									double pfareVal = pFare.FareAmount;
									return pfareVal.ToString() + " " + pFare.ServiceCharges.ElementAt(0).CurrencyCode;
								}
							}
						}
					}
					// Gives an empty string when no standard fare has a passenger fare with
					// charges.
					return string.Empty;
				}
				return string.Empty;
			}
            private set
            {
            }
        }
        /// <summary>
        /// Uses the same lookup as StandardFare but matches against the BusinessFareProductClass
        /// resource.
        /// </summary>
        public FlightFareSelection BusinessFare
        {
            get
            {
				if (Fares.Count > 0)
				{
					foreach (Fare fare in Fares)
					{
						if (fare.ProductClass == (string)Xamarin.Forms.Application.Current.Resources["BusinessFareProductClass"])
						{
							FlightFareSelection selection = new FlightFareSelection();
							selection.Flight = this;
							selection.Fare = fare;
							return selection;
						}
					}
					return null;
				}
				return null;
			}
            private set
            {
            }
        }
        /// <summary>
        /// Formats the same way as StandardFareWithCurrency, for the business product class.
        /// </summary>
        public string BusinessFareWithCurrency
        {
            get
            {
                if (Fares.Count > 0)
                {
                    foreach (Fare fare in Fares)
                    {
                        if (fare.ProductClass == (string)Xamarin.Forms.Application.Current.Resources["BusinessFareProductClass"])
                        {
                            if (fare.PassengerFares.Any())
                            {
                                PassengerFare pFare = fare.PassengerFares.ElementAt(0);
                                if (pFare.ServiceCharges.Any())
                                {
                                    double pfareVal = pFare.FareAmount;
                                    return pfareVal.ToString() + " " + pFare.ServiceCharges.ElementAt(0).CurrencyCode;
                                }
                            }
                        }
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            private set
            {
            }
        }
    }
}
