/*
 * Holds the display state of one flight's status and fares for binding in a Xamarin.Forms view.
 * Scheduled times are observable properties. Updated times come from the actual time, then the
 * estimated time, then the scheduled time, and the date strings, delay flags and delay text are
 * all computed from these on each read. Station time zones come from the shared ResourcesManager
 * station list, looked up by the Origin and Destination codes. Fare text and fare selection
 * objects search Fares for product classes whose names are read from application resources, and a
 * PropertyChanged handler set up in the constructor keeps DaysToArrival in step with the scheduled
 * dates.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoFlightStatusViewModelViewModel : BaseViewModel, IGoFlightStatusViewModelViewModel
    {
        #region <<..:: Private Members ::..>>

        private List<IFareViewModel> fares;
        private double _daysToArrival;
        private DateTime _standardTimeOfArrival;
        private DateTime _standardTimeOfDeparture;
        private DateTime? _estimatedTimeOfArrival;
        private DateTime? _estimatesTimeOfDeparture;
        private DateTime? _actualTimeOfArrival;
        private DateTime? _actualTimeOfDeparture;
        private DateTime? _updatedTimeOfArrival;
        private DateTime? _updatedTimeOfDeparture;
        private string _flightType;

        #endregion <<..:: Private Members ::..>>

        #region <<..:: Public Members ::..>>

        public bool ShowViewFlightDetails => true;

        /// <summary>
        /// Gives 52 per fare so the fare list can be sized to its rows, or 0 when Fares is null;
        /// three fares give 156.
        /// </summary>
        public int FareListHeight
        {
            get
            {
                if (Fares != null)
                {
                    return Fares.Count * 52;
                }
                return 0;
            }
        }

        public virtual List<IGoLegViewModel> GoLegs { get; set; } = new List<IGoLegViewModel>();
        public virtual List<ILegViewModel> Legs { get; set; } = new List<ILegViewModel>();
        public virtual List<IFareViewModel> Fares { get; set; } = new List<IFareViewModel>();
        #endregion <<..:: Public Members ::..>>

        #region <<..:: Constructors ::..>>

        public GoFlightStatusViewModelViewModel() : base(false, false)
        {
            // Recomputes DaysToArrival after any property change by comparing calendar dates only.
            // A departure at 23:00 on the 30th and an arrival at 01:00 on the 31st give 1, even
            // though the flight lasts two hours.
            PropertyChanged += (s, e) =>
            {
                DaysToArrival = (StandardTimeOfArrival.Date - StandardTimeOfDeparture.Date).Days;
            };
        }

        #endregion <<..:: Constructors ::..>>

        public virtual string CabinOfService { get; set; }

        public virtual string Destination { get; set; }

        public virtual bool HasSumOfSectorFares { get; set; }

        public virtual bool IsInternational { get; set; }

        public virtual FlightType JourneyFlightType { get; set; }

        public virtual string Origin { get; set; }

        /// <summary>
        /// The scheduled and updated date strings use a month abbreviation and day with no year or
        /// time, so the IsDdChanged and IsAdChanged flags react only to a change of calendar day.
        /// </summary>
        public virtual string Sdd => _standardTimeOfDeparture.ToString("MMM dd");

        public virtual string Udd => (UpdatedTimeOfDeparture ?? DateTime.MinValue).ToString("MMM dd");

        public virtual string Sda => _standardTimeOfArrival.ToString("MMM dd");

        public virtual string Uda => (UpdatedTimeOfArrival ?? DateTime.MinValue).ToString("MMM dd");

        public virtual string SellKey { get; set; }

        /// <summary>
        /// NonStop is shown as "Non-Stop"; every other value shows its enum name.
        /// </summary>
        public virtual string FlightType => JourneyFlightType == global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.FlightType.NonStop ? "Non-Stop" : JourneyFlightType.ToString();

        public virtual DateTime StandardTimeOfArrival
        {
            get => _standardTimeOfArrival;
            set => SetObservableProperty(ref _standardTimeOfArrival, value);
        }

        public virtual DateTime StandardTimeOfDeparture
        {
            get { return _standardTimeOfDeparture; }
            set { SetObservableProperty(ref _standardTimeOfDeparture, value); }
        }

        public virtual DateTime? EstimatedTimeOfDeparture
        {
            get { return _estimatesTimeOfDeparture; }
            set { SetObservableProperty(ref _estimatesTimeOfDeparture, value); }
        }

        public virtual DateTime? EstimatedTimeOfArrival
        {
            get { return _estimatedTimeOfArrival; }
            set { SetObservableProperty(ref _estimatedTimeOfArrival, value); }
        }

        public virtual DateTime? ActualTimeOfArrival
        {
            get { return _actualTimeOfArrival; }
            set { SetObservableProperty(ref _actualTimeOfArrival, value); }
        }

        public virtual DateTime? ActualTimeOfDeparture
        {
            get { return _actualTimeOfDeparture; }
            set { SetObservableProperty(ref _actualTimeOfDeparture, value); }
        }

        public virtual DateTime? UpdatedTimeOfArrival
        {
            // Picks the best known time: the actual time if set, else the estimated time, else the
            // scheduled time, so this getter never returns null.
            get => ActualTimeOfArrival ?? EstimatedTimeOfArrival ?? StandardTimeOfArrival;
        }

        public virtual DateTime? UpdatedTimeOfDeparture
        {
            get => ActualTimeOfDeparture ?? EstimatedTimeOfDeparture ?? StandardTimeOfDeparture;
        }

        public virtual string FlightStatus { get; set; }

        [Obsolete("Should not be used calculate duration in the ViewModel")]
        public virtual string Duration
        {
            get
            {
                // Both stations must be found by IATA code in the shared station list; otherwise
                // the result is "N/A" rather than a duration.
                Station originStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Origin);
                Station destinationStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Destination);
                if (originStation == null || destinationStation == null)
                    return "N/A";
                // Each local time is shifted back by its station's variation in minutes from
                // GoHelper so both rest on one reference. For example, a departure at 10:00 with
                // variation 60 and an arrival at 14:00 with variation 180 become 09:00 and 11:00,
                // giving "2h 0m".
                DateTime adjustedDeparture = StandardTimeOfDeparture.AddMinutes(-GoHelper.FetchTimeStandardVariationFromTimeZoneCode(originStation.TimeZoneCode));
                TimeSpan duration = StandardTimeOfArrival.AddMinutes(-GoHelper.FetchTimeStandardVariationFromTimeZoneCode(destinationStation.TimeZoneCode)) - adjustedDeparture;
                return duration.Hours + "h " + duration.Minutes + "m";
            }
        }

        /// <summary>
        /// Uses lifted DateTime? equality, so an actual or estimated departure earlier than
        /// scheduled sets this flag just as a later one does.
        /// </summary>
        public bool IsOriginDelayed => StandardTimeOfDeparture != UpdatedTimeOfDeparture;

        /// <summary>
        /// Compares the formatted strings. A move from 22:00 on Mar 05 to 01:00 on Mar 06 compares
        /// "Mar 05" with "Mar 06" and gives true, while a move within the same day gives false.
        /// </summary>
        public bool IsDdChanged => Sdd != Udd;

        public bool IsAdChanged => Sda != Uda;

        public bool NoIsDdChanged => !IsDdChanged;

        public bool NoIsAdChanged => !IsAdChanged;

        public bool IsDestinationDelayed => StandardTimeOfArrival != UpdatedTimeOfArrival;

        public string Status => FlightStatus;

        public virtual string DelayedTime
        {
            get
            {
                var originStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Origin);
                var destinationStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Destination);
                if (originStation == null || destinationStation == null)
                    return "N/A";
                // Both times are converted with the origin's zone code before subtracting, so the
                // result is the shift of the departure time; 45 minutes prints "45m" and 80
                // minutes prints "1h 20m".
                var duration = TimeZoneHelper.ConvertToUtc(UpdatedTimeOfDeparture ?? StandardTimeOfDeparture, originStation.TimeZoneCode) - TimeZoneHelper.ConvertToUtc(StandardTimeOfDeparture, originStation.TimeZoneCode);
                return duration.Hours == 0
                    ? duration.Minutes + "m"
                    : duration.Hours + "h " + duration.Minutes + "m";
            }
        }

        public virtual int Stops { get; set; }

        public virtual string FlightDesignators { get; set; }

        /// <summary>
        /// The standard and business fares of the flight, as in StandardFareWithCurrency and
        /// BusinessFareWithCurrency; null when the flight has none.
        /// </summary>
        public virtual IFlightFareSelectionViewModel StandardFare => getFareSelection((String)Application.Current.Resources["StandardFareProductClass"]);

        public virtual IFlightFareSelectionViewModel BusinessFare => getFareSelection((String)Application.Current.Resources["BusinessFareProductClass"]);

        /// <summary>
        /// Matches the first fare of the given product class that has at least one passenger fare.
        /// Returns null when Fares is null or nothing matches; otherwise it requests a new instance
        /// from DependencyService and sets its Fare. A new object is created on every read of
        /// StandardFare or BusinessFare.
        /// </summary>
        private IFlightFareSelectionViewModel getFareSelection(string productClass)
        {
            var fare = Fares?.FirstOrDefault(item => item.ProductClass == productClass && item.PassengerFares.Any());
            if (fare == null)
                return null;

            var fareSelection = DependencyService.Get<IFlightFareSelectionViewModel>(DependencyFetchTarget.NewInstance);
            fareSelection.Fare = fare;
            return fareSelection;
        }

        /// <summary>
        /// Walks Fares in order and answers from the first standard-class fare whose first
        /// passenger fare has service charges, skipping matches without charges. The amount is the
        /// lower of DiscountedFare and FareAmount, followed by the first charge's currency code, so
        /// 80 and 100 with USD give "80 USD". If no fare qualifies, the result is an empty string.
        /// </summary>
        public virtual string StandardFareWithCurrency
        {
            get
            {
                string result;
                if (Fares.Count > 0)
                {
                    foreach (var item in Fares)
                    {
                        // The product class name is read from application resources on each pass
                        // of the loop, and the first passenger fare is the only one considered.
                        if (item.ProductClass == (String)Application.Current.Resources["StandardFareProductClass"] && item.PassengerFares.Any())
                        {
                            var firstPassengerFare = item.PassengerFares.ElementAt(0);
                            if (firstPassengerFare.ServiceCharges.Any())
                            {
                                double d = (firstPassengerFare.DiscountedFare) < (firstPassengerFare.FareAmount) ? (firstPassengerFare.DiscountedFare) : (firstPassengerFare.FareAmount);
                                return d + " " + firstPassengerFare.ServiceCharges.ElementAt(0).CurrencyCode;
                            }
                        }
                    }

                    result = string.Empty;
                }
                else
                {
                    result = string.Empty;
                }
                return result;
            }
        }

        /// <summary>
        /// Uses the same search and format as StandardFareWithCurrency, but with the business
        /// product class key from application resources.
        /// </summary>
        public virtual string BusinessFareWithCurrency
        {
            get
            {
                if (Fares.Count > 0)
                {
                    foreach (var item in Fares)
                    {
                        if (item.ProductClass == (String)Application.Current.Resources["BusinessFareProductClass"] && item.PassengerFares.Any())
                        {
                            var firstPassengerFare = item.PassengerFares.ElementAt(0);
                            if (firstPassengerFare.ServiceCharges.Any())
                            {
                                double d = (firstPassengerFare.DiscountedFare) < (firstPassengerFare.FareAmount) ? (firstPassengerFare.DiscountedFare) : (firstPassengerFare.FareAmount);
                                return d + " " + firstPassengerFare.ServiceCharges.ElementAt(0).CurrencyCode;
                            }
                        }
                    }

                    return string.Empty;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Whole days between the scheduled departure and arrival dates, written by the
        /// constructor's handler; a value set from outside is replaced at the next property change.
        /// </summary>
        public double DaysToArrival
        {
            get { return _daysToArrival; }
            set { SetObservableProperty(ref _daysToArrival, value); }
        }
    }
}
