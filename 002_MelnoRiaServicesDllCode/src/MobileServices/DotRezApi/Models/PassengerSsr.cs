/*
 * Represents one special service request on a passenger, mapped to JSON by Json.NET. It holds a
 * code, fee code, count, number, detail, note, duration and key, plus the market the request
 * applies to. Validate bounds the string lengths and the two numeric ranges, then passes Market to
 * its own Validate. A null value skips its checks, and the first broken rule throws
 * Microsoft.Rest.ValidationException.
 */
using Newtonsoft.Json;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerSsr
    {
        /// <summary>
        /// Initializes a new instance of the PassengerSsr class.
        /// </summary>
        public PassengerSsr()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerSsr class.
        /// </summary>
        public PassengerSsr(string note = default(string), string ssrDuration = default(string), string ssrKey = default(string), int? count = default(int?), string ssrCode = default(string), string feeCode = default(string), string passengerKey = default(string), string ssrDetail = default(string), int? ssrNumber = default(int?), MarketInformation market = default(MarketInformation))
        {
            // Every argument is optional and stored as given, so validation happens only when
            // Validate is called.
            Note = note;
            SsrDuration = ssrDuration;
            SsrKey = ssrKey;
            Count = count;
            SsrCode = ssrCode;
            FeeCode = feeCode;
            PassengerKey = passengerKey;
            SsrDetail = ssrDetail;
            SsrNumber = ssrNumber;
            Market = market;
        }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// SsrDuration, SsrKey and PassengerKey have no rules in Validate.
        /// </summary>
        [JsonProperty(PropertyName = "ssrDuration")]
        public string SsrDuration { get; set; }

        [JsonProperty(PropertyName = "ssrKey")]
        public string SsrKey { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int? Count { get; set; }

        [JsonProperty(PropertyName = "ssrCode")]
        public string SsrCode { get; set; }

        [JsonProperty(PropertyName = "feeCode")]
        public string FeeCode { get; set; }

        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        [JsonProperty(PropertyName = "ssrDetail")]
        public string SsrDetail { get; set; }

        [JsonProperty(PropertyName = "ssrNumber")]
        public int? SsrNumber { get; set; }

        [JsonProperty(PropertyName = "market")]
        public MarketInformation Market { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (Note != null)
            {
                // Note may be up to 128 characters.
                if (Note.Length > 128)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "Note", 128);
                }
                if (Note.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "Note", 0);
                }
            }
            // Count must be between 1 and 32767. Zero throws InclusiveMinimum, while a null Count
            // passes because a lifted comparison with null is false.
            if (Count > 32767)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "Count", 32767);
            }
            if (Count < 1)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "Count", 1);
            }
            if (SsrCode != null)
            {
                // SsrCode may be up to four characters. FeeCode allows six and SsrDetail allows
                // twenty.
                if (SsrCode.Length > 4)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "SsrCode", 4);
                }
                if (SsrCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "SsrCode", 0);
                }
            }
            if (FeeCode != null)
            {
                if (FeeCode.Length > 6)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "FeeCode", 6);
                }
                if (FeeCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "FeeCode", 0);
                }
            }
            if (SsrDetail != null)
            {
                if (SsrDetail.Length > 20)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "SsrDetail", 20);
                }
                if (SsrDetail.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "SsrDetail", 0);
                }
            }
            // SsrNumber must be between 0 and 32767. Unlike Count, zero is allowed here.
            if (SsrNumber > 32767)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "SsrNumber", 32767);
            }
            if (SsrNumber < 0)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "SsrNumber", 0);
            }
            // Market is validated last, after every field of the request has passed.
            if (Market != null)
            {
                Market.Validate();
            }
        }
    }
}
