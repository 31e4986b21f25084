/*
 * Identifies a passenger's SSR by code, number, duration, passenger key and market. It uses the
 * same JSON names and the same rules as the matching members of PassengerSsr. Validate limits
 * SsrCode to four characters and SsrNumber to 0 through 32767, then validates Market. It throws
 * Microsoft.Rest.ValidationException on the first failure.
 */
using Newtonsoft.Json;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerSsrKey
    {
        /// <summary>
        /// Initializes a new instance of the PassengerSsrKey class.
        /// </summary>
        public PassengerSsrKey()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerSsrKey class.
        /// </summary>
        public PassengerSsrKey(string ssrDuration = default(string), string ssrCode = default(string), string passengerKey = default(string), int? ssrNumber = default(int?), MarketInformation market = default(MarketInformation))
        {
            // Every argument is optional, so an empty key object passes Validate.
            SsrDuration = ssrDuration;
            SsrCode = ssrCode;
            PassengerKey = passengerKey;
            SsrNumber = ssrNumber;
            Market = market;
        }

        [JsonProperty(PropertyName = "ssrDuration")]
        public string SsrDuration { get; set; }

        [JsonProperty(PropertyName = "ssrCode")]
        public string SsrCode { get; set; }

        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        [JsonProperty(PropertyName = "ssrNumber")]
        public int? SsrNumber { get; set; }

        [JsonProperty(PropertyName = "market")]
        public MarketInformation Market { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (SsrCode != null)
            {
                // SsrCode may be up to four characters, and null skips the check.
                if (SsrCode.Length > 4)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "SsrCode", 4);
                }
                if (SsrCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "SsrCode", 0);
                }
            }
            // A null SsrNumber passes both bounds. A value of 32768 throws InclusiveMaximum and -1
            // throws InclusiveMinimum.
            if (SsrNumber > 32767)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "SsrNumber", 32767);
            }
            if (SsrNumber < 0)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "SsrNumber", 0);
            }
            // Market is checked last, using the rules of its own type.
            if (Market != null)
            {
                Market.Validate();
            }
        }
    }
}
