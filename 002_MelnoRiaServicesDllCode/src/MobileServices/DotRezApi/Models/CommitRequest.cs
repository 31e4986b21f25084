namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Options for committing a booking. Every field is optional, and only the two received-by
    /// strings have length limits.
    /// </summary>
    public class CommitRequest
    {
        /// <summary>
        /// Initializes a new instance of the CommitRequest class.
        /// </summary>
        public CommitRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CommitRequest class.
        /// </summary>
        public CommitRequest(string latestReceivedBy = default(string), string latestReceivedReference = default(string), bool? restrictionOverride = default(bool?), BookingHold hold = default(BookingHold), bool? waiveNameChangeFee = default(bool?), bool? waivePenaltyFee = default(bool?), bool? waiveSpoilageFee = default(bool?), bool? distributeToContacts = default(bool?))
        {
            // The nullable flags are passed through as given, and a null flag is different from
            // false.
            this.LatestReceivedBy = latestReceivedBy;
            this.LatestReceivedReference = latestReceivedReference;
            this.RestrictionOverride = restrictionOverride;
            // Hold is not validated here, even when it is set.
            this.Hold = hold;
            this.WaiveNameChangeFee = waiveNameChangeFee;
            this.WaivePenaltyFee = waivePenaltyFee;
            this.WaiveSpoilageFee = waiveSpoilageFee;
            this.DistributeToContacts = distributeToContacts;
        }

        /// <summary>
        /// Gets or sets latestReceivedBy
        /// </summary>
        [JsonProperty(PropertyName = "latestReceivedBy")]
        public string LatestReceivedBy { get; set; }

        /// <summary>
        /// Gets or sets latestReceivedReference
        /// </summary>
        [JsonProperty(PropertyName = "latestReceivedReference")]
        public string LatestReceivedReference { get; set; }

        /// <summary>
        /// Gets or sets restrictionOverride
        /// </summary>
        [JsonProperty(PropertyName = "restrictionOverride")]
        public bool? RestrictionOverride { get; set; }

        /// <summary>
        /// Gets or sets hold
        /// </summary>
        [JsonProperty(PropertyName = "hold")]
        public BookingHold Hold { get; set; }

        /// <summary>
        /// Gets or sets waiveNameChangeFee
        /// </summary>
        [JsonProperty(PropertyName = "waiveNameChangeFee")]
        public bool? WaiveNameChangeFee { get; set; }

        /// <summary>
        /// Gets or sets waivePenaltyFee
        /// </summary>
        [JsonProperty(PropertyName = "waivePenaltyFee")]
        public bool? WaivePenaltyFee { get; set; }

        /// <summary>
        /// Gets or sets waiveSpoilageFee
        /// </summary>
        [JsonProperty(PropertyName = "waiveSpoilageFee")]
        public bool? WaiveSpoilageFee { get; set; }

        /// <summary>
        /// Gets or sets distributeToContacts
        /// </summary>
        [JsonProperty(PropertyName = "distributeToContacts")]
        public bool? DistributeToContacts { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // LatestReceivedBy may be up to 64 characters. The minimum of 0 can never fail.
            if (this.LatestReceivedBy != null)
            {
                if (this.LatestReceivedBy.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LatestReceivedBy", 64);
                }
                if (this.LatestReceivedBy.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LatestReceivedBy", 0);
                }
            }
            // LatestReceivedReference may be up to 20 characters. For example, a 21-character
            // reference throws MaxLength with the value 20.
            if (this.LatestReceivedReference != null)
            {
                if (this.LatestReceivedReference.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LatestReceivedReference", 20);
                }
                if (this.LatestReceivedReference.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LatestReceivedReference", 0);
                }
            }
        }
    }
}
