namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// SSR to add
    /// </summary>
    public class SsrRequest
    {
        /// <summary>
        /// Initializes a new instance of the SsrRequest class.
        /// </summary>
        public SsrRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrRequest class.
        /// </summary>
        public SsrRequest(string passengerKey, string ssrCode, int? count = default(int?), string note = default(string))
        {
            PassengerKey = passengerKey;
            SsrCode = ssrCode;
            Count = count;
            Note = note;
        }

        /// <summary>
        /// Gets or sets passenger associated with SSR being added
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        /// <summary>
        /// Gets or sets ssrCode associated with SSR being added
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ssrCode")]
        public string SsrCode { get; set; }

        /// <summary>
        /// Gets or sets number of this SSR to add, e.g.,2 wheelchairs
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "count")]
        public int? Count { get; set; }

        /// <summary>
        /// Gets or sets the note if detail is Other
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both the passenger key and the SSR code must be set. The key has no length limit
            // here.
            if (PassengerKey == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "PassengerKey");
            }
            if (SsrCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "SsrCode");
            }
            // A null Count skips both range checks because lifted int? comparisons return false. A
            // set Count must be between 1 and 32767, so 0 throws.
            if (Count > 32767)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "Count", 32767);
            }
            if (Count < 1)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "Count", 1);
            }
        }
    }
}
