namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// The optional SSR, not associatedto any instance of journey and can present one
    /// instance of the whole journey.
    /// </summary>
    public class SsrDesignatorRequest
    {
        /// <summary>
        /// Initializes a new instance of the SsrDesignatorRequest class.
        /// </summary>
        public SsrDesignatorRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrDesignatorRequest class.
        /// </summary>
        public SsrDesignatorRequest(string ssrCode, int? count = default(int?), MarketDesignator designator = default(MarketDesignator))
        {
            SsrCode = ssrCode;
            Count = count;
            Designator = designator;
        }

        /// <summary>
        /// Gets or sets the SSR code.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ssrCode")]
        public string SsrCode { get; set; }

        /// <summary>
        /// Gets or sets the amount of SSR needed to be applied
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "count")]
        public int? Count { get; set; }

        /// <summary>
        /// Gets or sets the location of the journey where this SSR should be
        /// provided e.g. ("TJ", "1")
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "designator")]
        public MarketDesignator Designator { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // SsrCode is the only required field here. Count and Designator may be left null.
            if (SsrCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "SsrCode");
            }
            // Comparing a null int? with > or < gives false, so a missing Count passes both range
            // checks. A set Count must be between 1 and 32767 inclusive.
            if (Count > 32767)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "Count", 32767);
            }
            if (Count < 1)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "Count", 1);
            }
            // Designator is checked only when present, and only after SsrCode and Count have
            // passed.
            if (Designator != null)
            {
                Designator.Validate();
            }
        }
    }
}
