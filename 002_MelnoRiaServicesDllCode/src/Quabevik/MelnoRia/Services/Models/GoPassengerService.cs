using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One passenger of the retrieved booking as the server sends it under data.passengers
    /// (the full dotREZ passenger, with its addresses).
    /// </summary>
    public class GoPassengerService : global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Passenger
    {
        /// <summary>
        /// The passenger type code (ADT, CHD, ...).
        /// </summary>
        [JsonIgnore]
        public string TypeCode
        {
            get => PassengerTypeCode;
            set => PassengerTypeCode = value;
        }

        [JsonIgnore]
        public string passengerAlternateKey
        {
            get => PassengerAlternateKey;
            set => PassengerAlternateKey = value;
        }
    }
}
