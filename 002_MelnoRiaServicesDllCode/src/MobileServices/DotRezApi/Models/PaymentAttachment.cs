namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// PaymentAttachment
    /// </summary>
    public class PaymentAttachment
    {
        /// <summary>
        /// Initializes a new instance of the Models.PaymentAttachment class.
        /// </summary>
        public PaymentAttachment() { }

        /// <summary>
        /// Initializes a new instance of the Models.PaymentAttachment class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="paymentId">PaymentId</param>
        /// <param name="attachment">Attachment</param>
        public PaymentAttachment(long? id = default(long?),
            long? paymentId = default(long?), byte[] attachment = default(byte[]))
        {
            // The attachment bytes are not checked, so a null or empty array passes. Only the two
            // ids have rules.
            Id = id;
            PaymentId = paymentId;
            Attachment = attachment;
        }

        /// <summary>
        /// Gets or sets id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        /// <summary>
        /// Gets or sets paymentId
        /// </summary>
        [JsonProperty(PropertyName = "paymentId")]

        public long? PaymentId { get; set; }

        /// <summary>
        /// Gets or sets attachment
        /// </summary>
        [JsonProperty(PropertyName = "attachment")]

        public byte[] Attachment { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Id must be zero or greater, and null is skipped. -1 throws InclusiveMinimum 0.
            if (Id != null)
            {
                if (Id < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "Id", 0);
                }
            }

            // The same non-negative rule applies to PaymentId.
            if (PaymentId != null)
            {
                if (PaymentId < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "PaymentId", 0);
                }
            }
        }
    }
}
