namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Identifies a journey and fare to sell. JourneyKey and FareAvailabilityKey are required.
    /// </summary>
    public class SellKey
    {
        /// <summary>
        /// Initializes a new instance of the SellKey class.
        /// </summary>
        public SellKey()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellKey class.
        /// </summary>
        /// <param name="journeyKey">REQUIRED - Must be a valid &lt;JourneyKey&gt;(B,,api-get-fare-availability,B,,,0,JourneyKey) as
        /// returned on the booking journey from other validation sell and book methods</param>
        /// <param name="fareAvailabilityKey">REQUIRED - Can be obtained from a booking journey that has been returned</param>
        /// <param name="standbyPriorityCode">An optional two character code associated with a standby passenger and its priority
        /// on the standby list. If not present for a standby passenger it will be assigned in  later
        /// steps</param>
        /// <param name="inventoryControl">Additional code that determines  what fare pools the product may be booked from</param>
        public SellKey(string journeyKey, string fareAvailabilityKey, string standbyPriorityCode = default(string), string inventoryControl = default(string))
        {
            JourneyKey = journeyKey;
            FareAvailabilityKey = fareAvailabilityKey;
            StandbyPriorityCode = standbyPriorityCode;
            InventoryControl = inventoryControl;
        }

        [JsonProperty(PropertyName = "journeyKey")]
        public string JourneyKey { get; set; }

        [JsonProperty(PropertyName = "fareAvailabilityKey")]
        public string FareAvailabilityKey { get; set; }

        /// <summary>
        /// StandbyPriorityCode is optional here and has no length check in this class, even though
        /// the documentation calls it two characters.
        /// </summary>
        [JsonProperty(PropertyName = "standbyPriorityCode")]
        public string StandbyPriorityCode { get; set; }

        [JsonProperty(PropertyName = "inventoryControl")]
        public string InventoryControl { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected, so an empty JourneyKey or FareAvailabilityKey passes
            // validation.
            if (JourneyKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "JourneyKey");
            }
            if (FareAvailabilityKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "FareAvailabilityKey");
            }
        }
    }
}
