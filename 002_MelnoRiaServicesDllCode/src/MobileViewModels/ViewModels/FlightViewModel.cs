/*
 * Holds one flight option for display and fare selection, combining its route, times, legs and
 * fares with the station list from ResourcesManager and the current booking from BookingManager.
 * City names, trip duration and the background colour are looked up again on every read instead of
 * being stored. The standard and business fare properties pick a fare by matching its ProductClass
 * against a string in the application resources and wrap it, with this flight, in a new selection
 * view model. DaysToArrival is kept in step with the two standard times by a PropertyChanged
 * handler attached in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Microsoft.AppCenter.Crashes;
using Plugin.Toasts;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FlightViewModel : BaseViewModel, IFlightViewModel
    {
        #region Constructor
        public FlightViewModel() : base()
        {
            // Recomputes on every property change, not just changes to the times, so DaysToArrival
            // follows any later update to StandardTimeOfDeparture or StandardTimeOfArrival. Only
            // the dates are compared, so a departure at 23:30 on one day and an arrival at 01:10
            // the next gives 1, even though the flight lasts under two hours.
            this.PropertyChanged += (s, e) =>
            {
                // Refresh values that get calculated accordingly.
                this.DaysToArrival = (this.StandardTimeOfArrival.Date - this.StandardTimeOfDeparture.Date).Days;

            };
        }
        #endregion

        #region Class members
        public virtual string CabinOfService { get; set; }
        string _OriginCityTerminal = string.Empty;

        public virtual String OriginCityTerminal
        {
            get { return _OriginCityTerminal; }
            set
            {
                SetObservableProperty(ref _OriginCityTerminal, value);

            }
        }
        string _DestinationCityTerminal = string.Empty;

        public virtual String DestinationCityTerminal
        {
            get { return _DestinationCityTerminal; }
            set
            {
                SetObservableProperty(ref _DestinationCityTerminal, value);
            }
        }
        public virtual string Destination { get; set; }
        public virtual bool HasSumOfSectorFares { get; set; }
        public virtual bool IsInternational { get; set; }
        public virtual FlightType JourneyFlightType { get; set; }
        public virtual List<ILegViewModel> Legs { get; set; } = new List<ILegViewModel>();
        public virtual string Origin { get; set; }
        public virtual string SellKey { get; set; }
        public virtual List<IFareViewModel> Fares { get; set; } = new List<IFareViewModel>();
        public virtual string OriginCityName
        {
            get
            {

                // A null Origin yields "N/A". A code with no matching station yields null, because
                // FirstOrDefault returns null and the `?.` passes it through.
                if (this.Origin != null)
                {
                    // Overwrites the backing field on each read, so while Origin is set, any value
                    // given through the setter is replaced at the next get.
                    _OriginCityName = ResourcesManager.Instance.Stations.Where(u => u.IATACode == this.Origin).FirstOrDefault()?.DisplayName;

                    return _OriginCityName;
                }
                else
                {
                    return "N/A";
                }

            }
            set
            {
                SetObservableProperty(ref _OriginCityName, value);

            }


        }
        string _OriginCityName;
        string _DestinationCityName;
        public virtual string DestinationCityName
        {
            get
            {
                if (this.Destination != null)
                {
                    // Same rule as OriginCityName: the station lookup replaces the stored value on
                    // each read while Destination is non-null.
                    _DestinationCityName = ResourcesManager.Instance.Stations.Where(u => u.IATACode == this.Destination).FirstOrDefault()?.DisplayName;

                    return _DestinationCityName;
                }
                else
                {
                    return "N/A";
                }


            }
            set
            {
                SetObservableProperty(ref _DestinationCityName, value);

            }
        }

        public virtual string BackGround
        {
            get
            {
                // Needs the booking and both selected stations to be non-null; only their IATA
                // codes are checked for null below.
                string OrignCode = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
                string DestinationCode = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
                if (OrignCode != null && DestinationCode != null)
                {
                    // White marks the flight whose route matches the one the user searched for,
                    // and the light blue hex colour marks any other route. If either searched code
                    // is null, the result is white.
                    if (OrignCode.Equals(this.Origin) && DestinationCode.Equals(this.Destination))
                    {
                        return "White";
                    }
                    else
                    {
                        return "#bfe8fc";
                    }
                }
                else
                {
                    return "White";

                }

            }
            set
            {
                SetObservableProperty(ref _DestinationCityName, value);

            }
        }
        private DateTime _standardTimeOfArrival;
        public virtual DateTime StandardTimeOfArrival
        {
            get
            {
                return _standardTimeOfArrival;
            }
            set
            {
                SetObservableProperty(ref _standardTimeOfArrival, value);

            }
        }
        private DateTime _standardTimeOfDeparture;
        public virtual DateTime StandardTimeOfDeparture
        {
            get
            {
                return _standardTimeOfDeparture;
            }
            set
            {
                SetObservableProperty(ref _standardTimeOfDeparture, value);

            }
        }
        public virtual string FlightStatus { get; set; }
        [Obsolete("Should not be used calculate duration in the ViewModel")]
        public virtual string Duration
        {
            get
            {
                Station departureStation;
                departureStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == this.Origin);
                Station arrivalStation;
                arrivalStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == this.Destination);

                if (departureStation != null && arrivalStation != null)
                {
                    TimeSpan travelTime;
                    // Each local time is first converted to UTC using its station's time zone
                    // code, so that flights crossing time zones get a true elapsed time. Only the
                    // Hours and Minutes components are printed, so a span of 2:35 is shown as "2h
                    // 35m".
                    travelTime = TimeZoneHelper.ConvertToUtc(this.StandardTimeOfArrival, arrivalStation.TimeZoneCode) - TimeZoneHelper.ConvertToUtc(this.StandardTimeOfDeparture, departureStation.TimeZoneCode);
                    return travelTime.Hours + "h " + travelTime.Minutes + "m";
                }
                else
                {
                    return "N/A";
                }
            }
        }
        public virtual int Stops { get; set; }
        public virtual string FlightDesignators { get; set; }
        public virtual IFlightFareSelectionViewModel StandardFare
        {
            get
            {
                // Returns the first fare whose ProductClass equals the "StandardFareProductClass"
                // resource string, or null when there are no fares or none match.
                if (this.Fares.Count > 0)
                {
                    foreach (IFareViewModel fare in this.Fares)
                    {
                        if (fare.ProductClass == (string)Application.Current.Resources["StandardFareProductClass"])
                        {
                            IFlightFareSelectionViewModel flightFareSelectionViewModel;
                            // Each read asks DependencyService for a new instance, so two reads
                            // return two separate objects that each point to this flight and the
                            // matched fare.
                            flightFareSelectionViewModel = DependencyService.Get<IFlightFareSelectionViewModel>(DependencyFetchTarget.NewInstance);
                            flightFareSelectionViewModel.Flight = this;
                            flightFareSelectionViewModel.Fare = fare;

                            return flightFareSelectionViewModel;
                        }
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        public virtual string StandardFareWithCurrency
        {
            get
            {
                if (this.Fares.Count > 0)
                {
                    foreach (IFareViewModel fare in this.Fares)
                    {
                        // Only the first passenger fare and its first service charge are used. A
                        // matching fare with no passenger fares or no charges is skipped, and the
                        // loop goes on to later fares.
                        if (fare.ProductClass == (string)Application.Current.Resources["StandardFareProductClass"])
                        {
                            if (fare.PassengerFares.Any())
                            {
                                IPassengerFareViewModel passFare;
                                passFare = fare.PassengerFares.ElementAt(0);
                                if (passFare.ServiceCharges.Any())
                                {
                                    double price;
                                    // The shown price is the lower of the discounted and the full
                                    // amount, so with DiscountedFare 80, FareAmount 100 and
                                    // currency EUR the result is "80 EUR".
                                    price = passFare.DiscountedFare < passFare.FareAmount ? passFare.DiscountedFare : passFare.FareAmount;
                                    return price + " " + passFare.ServiceCharges.ElementAt(0).CurrencyCode;
                                }
                            }
                        }
                    }
                    return string.Empty;
                }
                else
                {
                    return string.Empty;
                }


            }
        }
        public virtual IFlightFareSelectionViewModel BusinessFare
        {
            get
            {
                IFlightFareSelectionViewModel flightFareSelectionViewModel;
                // The instance is fetched before the search, so unlike StandardFare this property
                // never returns null. When no fare matches, it returns an instance with Flight and
                // Fare left unset.
                flightFareSelectionViewModel = DependencyService.Get<IFlightFareSelectionViewModel>(DependencyFetchTarget.NewInstance);
                if (this.Fares.Count > 0)
                {
                    foreach (IFareViewModel fare in this.Fares)
                    {
                        if (fare.ProductClass == (string)Application.Current.Resources["BusinessFareProductClass"])
                        {

                            flightFareSelectionViewModel.Flight = this;
                            flightFareSelectionViewModel.Fare = fare;
                            return flightFareSelectionViewModel;
                        }
                    }
                    return flightFareSelectionViewModel;
                }
                else
                {
                    return flightFareSelectionViewModel;
                }

            }
        }
        public virtual string BusinessFareWithCurrency
        {
            get
            {
                if (this.Fares.Count > 0)
                {
                    foreach (IFareViewModel fare in this.Fares)
                    {
                        // Same pricing rule as StandardFareWithCurrency, using the
                        // "BusinessFareProductClass" resource string to pick the fare.
                        if (fare.ProductClass == (string)Application.Current.Resources["BusinessFareProductClass"])
                        {
                            if (fare.PassengerFares.Any())
                            {
                                IPassengerFareViewModel passFare;
                                passFare = fare.PassengerFares.ElementAt(0);
                                if (passFare.ServiceCharges.Any())
                                {
                                    double price;
                                    price = passFare.DiscountedFare < passFare.FareAmount ? passFare.DiscountedFare : passFare.FareAmount;
                                    return price + " " + passFare.ServiceCharges.ElementAt(0).CurrencyCode;
                                }
                            }
                        }
                    }
                    return string.Empty;
                }
                else
                {
                    return string.Empty;
                }


            }
        }
        double _daysToArrival;
        /// <summary>
        /// Derived from the two standard times by the constructor's handler and stored as a whole
        /// number of calendar days.
        /// </summary>
        public double DaysToArrival
        {
            get
            {
                return this._daysToArrival;
            }
            set
            {
                SetObservableProperty(ref _daysToArrival, value);

            }
        }
        #endregion
    }
}
