namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// A single SSR key with an optional count and note. SsrKey is required.
    /// </summary>
    public class SsrByKeyRequest
    {
        /// <summary>
        /// Initializes a new instance of the SsrByKeyRequest class.
        /// </summary>
        public SsrByKeyRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrByKeyRequest class.
        /// </summary>
        public SsrByKeyRequest(string ssrKey, int? count = default(int?), string note = default(string))
        {
            SsrKey = ssrKey;
            Count = count;
            Note = note;
        }

        [JsonProperty(PropertyName = "ssrKey")]
        public string SsrKey { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int? Count { get; set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (SsrKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "SsrKey");
            }
            // A null Count passes both bounds. A set value must be between 1 and 32767.
            if (Count > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Count", 32767);
            }
            if (Count < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Count", 1);
            }
        }
    }
}
