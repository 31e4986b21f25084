namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A code and value pair for a seat map. Neither field is validated here, unlike
    /// SeatPreference.
    /// </summary>
    public class SeatMapProperty
    {
        /// <summary>
        /// Initializes a new instance of the SeatMapProperty class.
        /// </summary>
        public SeatMapProperty() { }

        /// <summary>
        /// Initializes a new instance of the SeatMapProperty class.
        /// </summary>
        public SeatMapProperty(string code = default(string), string value = default(string))
        {
            Code = code;
            Value = value;
        }

        /// <summary>
        /// Code and Value may be null.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
