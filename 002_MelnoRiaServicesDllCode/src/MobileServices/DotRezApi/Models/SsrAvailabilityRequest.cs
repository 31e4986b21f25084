namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Request for SSR availability. Trips, PassengerKeys and CurrencyCode are all required.
    /// </summary>
    public class SsrAvailabilityRequest
    {
        /// <summary>
        /// Initializes a new instance of the SsrAvailabilityRequest class.
        /// </summary>
        public SsrAvailabilityRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrAvailabilityRequest class.
        /// </summary>
        /// <param name="trips">@Trip Type:  String</param>
        /// <param name="passengerKeys">Array of passenger keys (array of  strings). @PassengerKey Type:  PassengerKey</param>
        /// <param name="currencyCode">Must be a currency code that is in the SUPPORTED currency list for the Market,
        /// For most current suppoted currecies launch ScheuleCators/{ScheuleCatorName}/Currencies</param>
        /// <param name="optimizationInputParameters">@empty Type:  String</param>
        public SsrAvailabilityRequest(System.Collections.Generic.IList<MarketInformation> trips, System.Collections.Generic.IList<string> passengerKeys, string currencyCode, SsrAvailabilityRequestOptimizationInputParameters optimizationInputParameters = default(SsrAvailabilityRequestOptimizationInputParameters))
        {
            Trips = trips;
            PassengerKeys = passengerKeys;
            CurrencyCode = currencyCode;
            OptimizationInputParameters = optimizationInputParameters;
        }

        [JsonProperty(PropertyName = "trips")]
        public System.Collections.Generic.IList<MarketInformation> Trips { get; set; }

        [JsonProperty(PropertyName = "passengerKeys")]
        public System.Collections.Generic.IList<string> PassengerKeys { get; set; }

        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty(PropertyName = "optimizationInputParameters")]
        public SsrAvailabilityRequestOptimizationInputParameters OptimizationInputParameters { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null checks run before any element check, so a missing list is reported ahead of
            // a bad trip.
            if (Trips == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Trips");
            }
            // An empty passenger key list passes, because only null is rejected. The keys
            // themselves are not validated.
            if (PassengerKeys == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PassengerKeys");
            }
            if (CurrencyCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CurrencyCode");
            }
            if (Trips != null)
            {
                // Null trips inside the list are skipped, and each non-null trip validates itself.
                foreach (var element in Trips)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // CurrencyCode is already known to be non-null here, so only the 3-character maximum
            // can fail.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}
