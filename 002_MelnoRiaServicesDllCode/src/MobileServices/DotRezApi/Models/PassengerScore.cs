/*
 * Holds a guest-value code and an optional score for a passenger key, mapped to JSON by Json.NET.
 * Validate requires GuestValueCode to be between 1 and 8 characters and a present Score to be zero
 * or more. It throws Microsoft.Rest.ValidationException on the first failure.
 */
using Newtonsoft.Json;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerScore
    {
        /// <summary>
        /// Initializes a new instance of the PassengerScore class.
        /// </summary>
        public PassengerScore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerScore class.
        /// </summary>
        public PassengerScore(string guestValueCode, int? score = default(int?), string passengerKey = default(string))
        {
            GuestValueCode = guestValueCode;
            Score = score;
            PassengerKey = passengerKey;
        }

        [JsonProperty(PropertyName = "guestValueCode")]
        public string GuestValueCode { get; set; }

        [JsonProperty(PropertyName = "score")]
        public int? Score { get; set; }

        /// <summary>
        /// Validate sets no rule on PassengerKey, so any value is accepted, including null.
        /// </summary>
        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null code fails here before the length checks. An empty string passes this test
            // and then fails the MinLength check below.
            if (GuestValueCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "GuestValueCode");
            }
            if (GuestValueCode != null)
            {
                // GuestValueCode must be 1 to 8 characters. For example, "GOLD" passes and a
                // nine-character code throws MaxLength.
                if (GuestValueCode.Length > 8)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "GuestValueCode", 8);
                }
                if (GuestValueCode.Length < 1)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "GuestValueCode", 1);
                }
            }
            if (Score > int.MaxValue)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "Score", int.MaxValue);
            }
            // Score is int?, and a lifted comparison with null yields false, so an absent Score
            // passes. A score of 0 passes and -1 throws InclusiveMinimum.
            if (Score < 0)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "Score", 0);
            }
        }
    }
}
