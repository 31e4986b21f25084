using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A station (airport) of the reservation system's resources, stored in the local database
    /// with its markets and country.
    /// </summary>
    public class Station
    {
        [PrimaryKey]
        public string IATACode { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        [ForeignKey(typeof(Country))]
        public string CountryCode { get; set; }

        public string CityCode { get; set; }

        public string CurrencyCode { get; set; }

        public string CultureCode { get; set; }

        public string TimeZoneCode { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public int StationIndex { get; set; }

        /// <summary>
        /// Kilometres from the device, set when the device location is known.
        /// </summary>
        [Ignore]
        public double DistanceFromDevice { get; set; }

        [OneToMany]
        public List<Market> Markets { get; set; } = new List<Market>();

        [OneToOne]
        public Country Country { get; set; }

        [Ignore]
        public City City { get; set; }
    }
}
