using System;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// TravelDocumentCreateRequest
    /// </summary>
    public class TravelDocumentCreateRequest
    {
        /// <summary>
        /// Initializes a new instance of the TravelDocumentCreateRequest class.
        /// </summary>
        public TravelDocumentCreateRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TravelDocumentCreateRequest class.
        /// </summary>
        /// <param name="documentTypeCode">Document type</param>
        /// <param name="number">Document number</param>
        public TravelDocumentCreateRequest(string documentTypeCode, Name name, string number, string birthCountry = default(string), string issuedByCode = default(string), string nationality = default(string), System.DateTime? expirationDate = default(System.DateTime?), System.DateTime? issuedDate = default(System.DateTime?))
            : this()
        {
            // Document type, name and number are required parameters; the rest default to null.
            DocumentTypeCode = documentTypeCode;
            BirthCountry = birthCountry;
            IssuedByCode = issuedByCode;
            this.Name = name;
            Nationality = nationality;
            ExpirationDate = expirationDate;
            Number = number;
            IssuedDate = issuedDate;
        }

        /// <summary>
        /// Gets or sets document type
        /// </summary>
        [JsonProperty(PropertyName = "documentTypeCode")]
        public string DocumentTypeCode { get; set; }

        /// <summary>
        /// Gets or sets birth country
        /// </summary>
        [JsonProperty(PropertyName = "birthCountry")]
        public string BirthCountry { get; set; }

        /// <summary>
        /// Gets or sets issued by country or carrier code
        /// </summary>
        [JsonProperty(PropertyName = "issuedByCode")]
        public string IssuedByCode { get; set; }

        /// <summary>
        /// Gets or sets traveler name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        /// <summary>
        /// Gets or sets nationality country
        /// </summary>
        [JsonProperty(PropertyName = "nationality")]
        public string Nationality { get; set; }

        /// <summary>
        /// Gets or sets expiration date
        /// </summary>
        [JsonProperty(PropertyName = "expirationDate")]
        public System.DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Gets or sets document number
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets issued date
        /// </summary>
        [JsonProperty(PropertyName = "issuedDate")]
        public System.DateTime? IssuedDate { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The first missing required field wins: checks run in the order DocumentTypeCode,
            // Name, Number, and only one exception is thrown.
            if (DocumentTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DocumentTypeCode");
            }
            if (this.Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (Number == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Number");
            }
            if (DocumentTypeCode != null)
            {
                // Document type is capped at 4 characters; the empty string passes.
                if (DocumentTypeCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DocumentTypeCode", 4);
                }
                if (DocumentTypeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DocumentTypeCode", 0);
                }
            }
            if (IssuedByCode != null)
            {
                // The issuing code may be at most 3 characters and may be null.
                if (IssuedByCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "IssuedByCode", 3);
                }
                if (IssuedByCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "IssuedByCode", 0);
                }
            }
            if (this.Name != null)
            {
                // The nested name is validated after the top-level checks, so its errors surface
                // only once those pass.
                this.Name.Validate();
            }
            if (Nationality != null)
            {
                // Nationality is limited to 2 characters, e.g. a 3-character value throws
                // MaxLength.
                if (Nationality.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Nationality", 2);
                }
                if (Nationality.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Nationality", 0);
                }
            }
            if (Number != null)
            {
                // The document number allows up to 35 characters; 36 throws MaxLength.
                if (Number.Length > 35)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Number", 35);
                }
                if (Number.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Number", 0);
                }
            }
        }
    }
}
