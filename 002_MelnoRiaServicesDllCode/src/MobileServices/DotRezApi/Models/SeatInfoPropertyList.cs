namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds a single string value under the JSON member "*".
    /// </summary>
    public class SeatInfoPropertyList
    {
        /// <summary>
        /// Initializes a new instance of the SeatInfoPropertyList class.
        /// </summary>
        public SeatInfoPropertyList() { }

        /// <summary>
        /// Initializes a new instance of the SeatInfoPropertyList class.
        /// </summary>
        public SeatInfoPropertyList(string asterisk = default(string))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// Typed as a string, unlike the object-typed "*" members in the route classes.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
