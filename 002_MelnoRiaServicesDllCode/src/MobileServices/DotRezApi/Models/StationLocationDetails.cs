namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// Location data for a station. Only Coordinates is validated, and none of the code strings are
    /// length-checked.
    /// </summary>
    public class StationLocationDetails
    {
        /// <summary>
        /// Initializes a new instance of the StationLocationDetails class.
        /// </summary>
        public StationLocationDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the StationLocationDetails class.
        /// </summary>
        public StationLocationDetails(Coordinate coordinates = default(Coordinate), string zoneCode = default(string), string subZoneCode = default(string), string countryCode = default(string), string provinceStateCode = default(string), string cityCode = default(string), string timeZoneCode = default(string), bool? thirdPartyControlled = default(bool?), bool? customsRequiredForCrew = default(bool?), string weightType = default(string))
        {
            // The constructor stores every argument as given, without checks.
            Coordinates = coordinates;
            ZoneCode = zoneCode;
            SubZoneCode = subZoneCode;
            CountryCode = countryCode;
            ProvinceStateCode = provinceStateCode;
            CityCode = cityCode;
            TimeZoneCode = timeZoneCode;
            ThirdPartyControlled = thirdPartyControlled;
            CustomsRequiredForCrew = customsRequiredForCrew;
            WeightType = weightType;
        }

        /// <summary>
        /// Gets or sets coordinates of station
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "coordinates")]
        public Coordinate Coordinates { get; set; }

        /// <summary>
        /// Gets or sets zone code of station
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "zoneCode")]
        public string ZoneCode { get; set; }

        /// <summary>
        /// Gets or sets subzone code of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subZoneCode")]
        public string SubZoneCode { get; set; }

        /// <summary>
        /// Gets or sets country code of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets province code of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "provinceStateCode")]
        public string ProvinceStateCode { get; set; }

        /// <summary>
        /// Gets or sets city code of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "cityCode")]
        public string CityCode { get; set; }

        /// <summary>
        /// Gets or sets time zone code of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "timeZoneCode")]
        public string TimeZoneCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the station is third party
        /// controlled.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "thirdPartyControlled")]
        public bool? ThirdPartyControlled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if crew requires custom for station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "customsRequiredForCrew")]
        public bool? CustomsRequiredForCrew { get; set; }

        /// <summary>
        /// Gets or sets kG, pounds
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "weightType")]
        public string WeightType { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null Coordinates is accepted. A set one runs its own Validate, which is the only
            // rule this class applies.
            if (Coordinates != null)
            {
                Coordinates.Validate();
            }
        }
    }
}
