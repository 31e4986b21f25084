namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Identifies a passenger document for a booking lookup. Both fields are required.
    /// </summary>
    public class RetrieveByDocument
    {
        /// <summary>
        /// Initializes a new instance of the RetrieveByDocument class.
        /// </summary>
        public RetrieveByDocument() { }

        /// <summary>
        /// Initializes a new instance of the RetrieveByDocument class.
        /// </summary>
        public RetrieveByDocument(string documentNumber, string documentTypeCode)
        {
            DocumentNumber = documentNumber;
            DocumentTypeCode = documentTypeCode;
        }

        /// <summary>
        /// Gets or sets string containing the identifier or number associated
        /// with the passenger document.
        /// </summary>
        [JsonProperty(PropertyName = "documentNumber")]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Gets or sets a string containing representing the sub-type for the
        /// document.
        /// </summary>
        [JsonProperty(PropertyName = "documentTypeCode")]
        public string DocumentTypeCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both null checks run before any length check, so a missing DocumentNumber is
            // reported ahead of a length problem in either field.
            if (DocumentNumber == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DocumentNumber");
            }
            if (DocumentTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DocumentTypeCode");
            }
            if (DocumentNumber != null)
            {
                // The document number may be up to 35 characters, and an empty string passes.
                if (DocumentNumber.Length > 35)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DocumentNumber", 35);
                }
                if (DocumentNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DocumentNumber", 0);
                }
            }
            if (DocumentTypeCode != null)
            {
                // The type code may be up to 4 characters, so a code of 5 characters fails.
                if (DocumentTypeCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DocumentTypeCode", 4);
                }
                if (DocumentTypeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DocumentTypeCode", 0);
                }
            }
        }
    }
}
