namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PaymentVoucherDetails
    {
        /// <summary>
        /// Initializes a new instance of the PaymentVoucherDetails class.
        /// </summary>
        public PaymentVoucherDetails()
        {
            // Every property here is optional, so a default-constructed instance passes Validate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentVoucherDetails class.
        /// </summary>
        public PaymentVoucherDetails(long? id = default(long?), long? transactionId = default(long?), bool? overrideRestrictions = default(bool?), bool? overrideAmount = default(bool?), string recordLocator = default(string))
        {
            // All values are optional and default to null.
            Id = id;
            TransactionId = transactionId;
            OverrideRestrictions = overrideRestrictions;
            OverrideAmount = overrideAmount;
            RecordLocator = recordLocator;
            // CustomInit runs after all assignments.
            CustomInit();
        }

        /// <summary>
        /// Gets or sets id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        /// <summary>
        /// Gets or sets transactionId
        /// </summary>
        [JsonProperty(PropertyName = "transactionId")]
        public long? TransactionId { get; set; }

        /// <summary>
        /// Gets or sets overrideRestrictions
        /// </summary>
        [JsonProperty(PropertyName = "overrideRestrictions")]
        public bool? OverrideRestrictions { get; set; }

        /// <summary>
        /// Gets or sets overrideAmount
        /// </summary>
        [JsonProperty(PropertyName = "overrideAmount")]
        public bool? OverrideAmount { get; set; }

        /// <summary>
        /// Gets or sets recordLocator
        /// </summary>
        [JsonProperty(PropertyName = "recordLocator")]
        public string RecordLocator { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Lifted comparison: a null Id passes, 0 passes, and -1 throws InclusiveMinimum 0.
            // There is no upper bound beyond long's range.
            if (Id < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Id", 0);
            }
            // The same rule as Id: a null value passes and a negative one throws.
            if (TransactionId < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "TransactionId", 0);
            }
            if (RecordLocator != null)
            {
                // RecordLocator may be at most 12 characters; null and an empty string both pass.
                if (RecordLocator.Length > 12)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RecordLocator", 12);
                }
                if (RecordLocator.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RecordLocator", 0);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the PaymentVoucherDetails class.
        /// </summary>
        partial void CustomInit();
    }
}
