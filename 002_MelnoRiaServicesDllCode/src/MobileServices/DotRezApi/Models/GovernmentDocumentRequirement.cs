namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GovernmentDocumentRequirement
    {
        /// <summary>
        /// Initializes a new instance of the GovernmentDocumentRequirement
        /// class.
        /// </summary>
        public GovernmentDocumentRequirement()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GovernmentDocumentRequirement
        /// class.
        /// </summary>
        public GovernmentDocumentRequirement(string group = default(string), string documentTypeCode = default(string))
        {
            // This type has no Validate, so both codes are sent exactly as given, including null.
            Group = group;
            DocumentTypeCode = documentTypeCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Group and DocumentTypeCode have no length limit in this model.
        /// </summary>
        [JsonProperty(PropertyName = "group")]
        public string Group { get; set; }

        [JsonProperty(PropertyName = "documentTypeCode")]
        public string DocumentTypeCode { get; set; }
    }
}
