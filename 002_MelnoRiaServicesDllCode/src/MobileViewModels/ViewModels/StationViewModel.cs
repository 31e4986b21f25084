/*
 * Holds one station's data for the station picker view models. Most members are plain settable
 * properties; only the country and city names are derived.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class StationViewModel : IStationViewModel
    {
        public virtual object Country { get; set; }

        public virtual object City { get; set; }

        public virtual string CountryCode { get; set; }

        /// <summary>
        /// Country is stored as object and cast back to the Country model here. A null Country
        /// gives a null name, while a value of any other type throws InvalidCastException. CityName
        /// reads City the same way.
        /// </summary>
        public virtual string CountryName => ((Country)Country)?.Name;

        public virtual string CityName => ((City)City)?.ShortName;

        public virtual string CultureCode { get; set; }

        public virtual string CurrencyCode { get; set; }

        public virtual double DistanceFromDevice { get; set; }

        public virtual string IATACode { get; set; }

        public virtual string Latitude { get; set; }

        public virtual string Longitude { get; set; }

        public virtual List<object> Markets { get; set; }

        public virtual string Name { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string NameSort { get; }

        public virtual string TimeZoneCode { get; set; }

        public virtual int StationIndex { get; set; }
    }
}
