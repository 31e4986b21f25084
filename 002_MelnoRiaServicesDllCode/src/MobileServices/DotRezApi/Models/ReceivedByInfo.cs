namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Information about the ownership of a reservation record and the
    /// ownership of references created during the creation of the reservation
    /// record.
    /// </summary>
    public partial class ReceivedByInfo
    {
        /// <summary>
        /// Initializes a new instance of the ReceivedByInfo class.
        /// </summary>
        public ReceivedByInfo()
        {
          // All five strings start null, and null values skip every length check in Validate.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ReceivedByInfo class.
        /// </summary>
        /// <param name="receivedBy">This is the value of
        /// ReceivedForm.ClientProgram by default.</param>
        /// <param name="latestReceivedBy">This is the value of
        /// ReceivedForm.ClientProgram by default.</param>
        /// <param name="receivedReference">This value is the value of
        /// ReceivedForm.ClientProgramReference by default.</param>
        /// <param name="latestReceivedReference">This value is the value of
        /// ReceivedForm.ClientProgramReference by default.</param>
        /// <param name="referralCode">This value may be a reseller ID or
        /// Miles&amp;More program number.</param>
        public ReceivedByInfo(string receivedBy = null, string latestReceivedBy = null, string receivedReference = null, string latestReceivedReference = null, string referralCode = null)
        {
            ReceivedBy = receivedBy;
            LatestReceivedBy = latestReceivedBy;
            ReceivedReference = receivedReference;
            LatestReceivedReference = latestReceivedReference;
            ReferralCode = referralCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets this is the value of ReceivedForm.ClientProgram by
        /// default.
        /// </summary>
        [JsonProperty(PropertyName = "receivedBy")]
        public string ReceivedBy { get; set; }

        /// <summary>
        /// Gets or sets this is the value of ReceivedForm.ClientProgram by
        /// default.
        /// </summary>
        [JsonProperty(PropertyName = "latestReceivedBy")]
        public string LatestReceivedBy { get; set; }

        /// <summary>
        /// Gets or sets this value is the value of
        /// ReceivedForm.ClientProgramReference by default.
        /// </summary>
        [JsonProperty(PropertyName = "receivedReference")]
        public string ReceivedReference { get; set; }

        /// <summary>
        /// Gets or sets this value is the value of
        /// ReceivedForm.ClientProgramReference by default.
        /// </summary>
        [JsonProperty(PropertyName = "latestReceivedReference")]
        public string LatestReceivedReference { get; set; }

        /// <summary>
        /// Gets or sets this value may be a reseller ID or Miles&amp;More
        /// program number.
        /// </summary>
        [JsonProperty(PropertyName = "referralCode")]
        public string ReferralCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Each length check only runs when the value is present; null is always accepted.
            if (ReceivedBy != null)
            {
                // Limits here are 64 characters for the two received-by fields, 20 for the two
                // references and 12 for ReferralCode; a value of exactly the limit passes.
                if (ReceivedBy.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReceivedBy", 64);
                }
                // String.Length is never negative, so this minimum check can never throw.
                if (ReceivedBy.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReceivedBy", 0);
                }
            }
            if (LatestReceivedBy != null)
            {
                if (LatestReceivedBy.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LatestReceivedBy", 64);
                }
                if (LatestReceivedBy.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LatestReceivedBy", 0);
                }
            }
            if (ReceivedReference != null)
            {
                if (ReceivedReference.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReceivedReference", 20);
                }
                if (ReceivedReference.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReceivedReference", 0);
                }
            }
            if (LatestReceivedReference != null)
            {
                if (LatestReceivedReference.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LatestReceivedReference", 20);
                }
                if (LatestReceivedReference.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LatestReceivedReference", 0);
                }
            }
            // ReferralCode allows at most 12 characters, so a 13-character code throws MaxLength.
            if (ReferralCode != null)
            {
                if (ReferralCode.Length > 12)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReferralCode", 12);
                }
                if (ReferralCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReferralCode", 0);
                }
            }
        }
    }
}
