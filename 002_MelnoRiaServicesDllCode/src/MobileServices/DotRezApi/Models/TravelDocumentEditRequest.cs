using System;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// TravelDocumentEditRequest
    /// </summary>
    public class TravelDocumentEditRequest
    {
        /// <summary>
        /// Initializes a new instance of the TravelDocumentEditRequest class.
        /// </summary>
        public TravelDocumentEditRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TravelDocumentEditRequest class.
        /// </summary>
        /// <param name="number">Document number</param>
        public TravelDocumentEditRequest(Name name, string number, string birthCountry = default(string), string nationality = default(string), System.DateTime? expirationDate = default(System.DateTime?), System.DateTime? issuedDate = default(System.DateTime?))
            : this()
        {
            // Unlike the create request, an edit carries no document type or issuing code, so
            // neither can be changed through this model.
            BirthCountry = birthCountry;
            this.Name = name;
            Nationality = nationality;
            ExpirationDate = expirationDate;
            Number = number;
            IssuedDate = issuedDate;
        }

        /// <summary>
        /// Gets or sets birth country
        /// </summary>
        [JsonProperty(PropertyName = "birthCountry")]
        public string BirthCountry { get; set; }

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
            // Name is checked before Number, so with both null the Name error is the one reported.
            if (this.Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (Number == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Number");
            }
            if (this.Name != null)
            {
                // Name's own rules apply only after both required fields are present.
                this.Name.Validate();
            }
            if (Nationality != null)
            {
                // Nationality keeps the same 2-character cap as on creation.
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
                // Number keeps the 35-character cap used on creation.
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
