/*
 * Holds a latitude and a longitude as strings mapped to JSON keys. Validate checks only that both
 * are non-null, so the text is not parsed or range-checked here.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class Coordinate
    {
        public Coordinate() { }
        /// <summary>
        /// Both values are required by Validate, so neither parameter has a default.
        /// </summary>
        public Coordinate(string latitude, string longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        [JsonProperty(PropertyName = "latitude")]
        public string Latitude { get; set; }

        [JsonProperty(PropertyName = "longitude")]
        public string Longitude { get; set; }

        public virtual void Validate()
        {
            if (Latitude == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Latitude");
            }
            if (Longitude == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Longitude");
            }
        }
    }
}
