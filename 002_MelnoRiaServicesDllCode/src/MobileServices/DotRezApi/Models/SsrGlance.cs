namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// Read-only summary of one SSR. Every field is optional and only the string lengths are
    /// limited.
    /// </summary>
    public class SsrGlance
    {
        /// <summary>
        /// Initializes a new instance of the SsrGlance class.
        /// </summary>
        public SsrGlance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrGlance class.
        /// </summary>
        public SsrGlance(string note = default(string), string ssrCode = default(string), string ssrDetail = default(string))
        {
            Note = note;
            SsrCode = ssrCode;
            SsrDetail = ssrDetail;
        }

        /// <summary>
        /// Gets or sets the note if detail is Other
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets ssrCode associated with SSR being added
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ssrCode")]
        public string SsrCode { get; set; }

        /// <summary>
        /// Gets or sets filed code by which SSR is identified
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ssrDetail")]
        public string SsrDetail { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null Note is accepted. A set Note may be up to 256 characters, so an empty string
            // passes as well.
            if (Note != null)
            {
                if (Note.Length > 256)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "Note", 256);
                }
                if (Note.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "Note", 0);
                }
            }
            // A set SsrCode may hold at most 4 characters. For example, "WCHR" passes and "WCHRX"
            // throws.
            if (SsrCode != null)
            {
                if (SsrCode.Length > 4)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "SsrCode", 4);
                }
                if (SsrCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "SsrCode", 0);
                }
            }
            // A set SsrDetail may hold up to 20 characters. Checks run in field order, so the
            // first field that fails is the one reported.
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
        }
    }
}
