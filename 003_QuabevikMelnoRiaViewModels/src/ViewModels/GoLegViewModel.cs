/*
 * Derives display values for one flight leg from its standard, estimated and actual times. Each
 * "updated" time takes the actual value first, then the estimated one, then the standard one. Date
 * strings and delay flags compare those updated times with the schedule. Status, DelayedTime and
 * Duration look up the origin and destination stations by IATA code in ResourcesManager. Each of
 * them returns "N/A" when either station is unknown.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
    using System;
    using System.Linq;

    public class GoLegViewModel : LegViewModel, IGoLegViewModel
    {
        #region Public Properties

        public virtual string FlightStatus { get; set; }
        /// <summary>
        /// Returns FlightStatus only when both stations are known, and "N/A" otherwise.
        /// </summary>
        public string Status
        {
            get
            {
                var departureStationTZ = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Origin);
                var arrivalStationTZ = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Destination);

                if (departureStationTZ == null || arrivalStationTZ == null) return "N/A";

                _ = TimeZoneHelper.ConvertToUtc(UpdatedTimeOfDeparture ?? StandardTimeOfDeparture, departureStationTZ.TimeZoneCode) - TimeZoneHelper.ConvertToUtc(StandardTimeOfDeparture, departureStationTZ.TimeZoneCode);

                return this.FlightStatus;
            }
        }

        public virtual string GoFlightDesignators { get; set; }

        public virtual DateTime? UTA => ATA ?? ETA ?? Sta;

        public virtual DateTime? UTD => ATD ?? ETD ?? Std;

        public virtual DateTime? EstimatedTimeOfDeparture => ETD;

        public virtual DateTime? EstimatedTimeOfArrival => ETA;

        public virtual DateTime? ActualTimeOfArrival => ATA;

        public virtual DateTime? ActualTimeOfDeparture => ATD;

        public virtual string Sdd => StandardTimeOfDeparture.ToString("MMM dd");

        /// <summary>
        /// StandardTimeOfDeparture is the last fallback, so the updated time always has a value
        /// here.
        /// </summary>
        public virtual string Udd => UpdatedTimeOfDeparture.GetValueOrDefault().ToString("MMM dd");

        public virtual string Sda => StandardTimeOfArrival.ToString("MMM dd");

        public virtual string Uda => UpdatedTimeOfArrival.GetValueOrDefault().ToString("MMM dd");

        /// <summary>
        /// True when the updated departure falls on a different calendar day. For example, a
        /// scheduled time of 03 Mar 23:30 with an ETD of 04 Mar 00:15 compares "Mar 03" with "Mar
        /// 04".
        /// </summary>
        public bool IsDdChanged => Sdd != Udd;

        public bool IsAdChanged => Sda != Uda;

        public bool NoIsDdChanged => !IsDdChanged;

        public bool NoIsAdChanged => !IsAdChanged;

        public virtual DateTime? UpdatedTimeOfArrival => ActualTimeOfArrival ?? EstimatedTimeOfArrival ?? StandardTimeOfArrival;

        public virtual DateTime? UpdatedTimeOfDeparture => ActualTimeOfDeparture ?? EstimatedTimeOfDeparture ?? StandardTimeOfDeparture;

        /// <summary>
        /// This compares exact times, so any estimated or actual time that differs from the
        /// schedule counts, including an earlier one.
        /// </summary>
        public bool IsOriginDelayed => StandardTimeOfDeparture != UpdatedTimeOfDeparture;

        public bool IsDestinationDelayed => StandardTimeOfArrival != UpdatedTimeOfArrival;

        public virtual string DelayedTime
        {
            get
            {
                var departureStationTZ = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Origin);
                var arrivalStationTZ = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Destination);

                if (departureStationTZ == null || arrivalStationTZ == null) return "N/A";

                // Both times are converted with the departure zone, so the result is updated minus
                // scheduled departure. A 1h25m delay gives "1h 25m", 40 minutes gives "40m", and
                // leaving 30 minutes early gives "-30m".
                var difference = TimeZoneHelper.ConvertToUtc(UpdatedTimeOfDeparture ?? StandardTimeOfDeparture, departureStationTZ.TimeZoneCode) - TimeZoneHelper.ConvertToUtc(StandardTimeOfDeparture, departureStationTZ.TimeZoneCode);
                return (int)difference.TotalHours == 0 ? $"{ difference.Minutes }m" : $"{ (int)difference.TotalHours }h { difference.Minutes }m";
            }
        }

        public override string Duration
        {
            get
            {
                var departureStationTZ = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Origin);
                var arrivalStationTZ = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Destination);

                if (departureStationTZ == null || arrivalStationTZ == null) return "N/A";

                // Each scheduled time is shifted back by its own station's variation in minutes
                // before subtracting. For example, 08:00 with 60 becomes 07:00, and 12:00 with 180
                // becomes 09:00, which gives "2h 0m".
                var stdLocal = StandardTimeOfDeparture.AddMinutes(-GoHelper.FetchTimeStandardVariationFromTimeZoneCode(departureStationTZ.TimeZoneCode));
                var staLocal = StandardTimeOfArrival.AddMinutes(-GoHelper.FetchTimeStandardVariationFromTimeZoneCode(arrivalStationTZ.TimeZoneCode));
                var difference = staLocal - stdLocal;
                // TimeSpan.Hours leaves out whole days, so only the hours left over after full
                // days are shown.
                return $"{ difference.Hours }h { difference.Minutes }m";
            }
        }

        /// <summary>
        /// These raw estimated and actual times come from outside the class and feed every computed
        /// time above.
        /// </summary>
        public virtual DateTime? ETA { get; set; }

        public virtual DateTime? ETD { get; set; }

        public virtual DateTime? ATA { get; set; }

        public virtual DateTime? ATD { get; set; }

        #endregion
    }
}
