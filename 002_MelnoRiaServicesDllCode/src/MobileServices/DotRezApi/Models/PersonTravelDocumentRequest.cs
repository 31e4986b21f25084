/*
 * Represents a person's travel document as a JSON request body and validates it before it is sent.
 * Validate first requires DocumentTypeCode, Name and Number to be non-null. It then checks the
 * maximum lengths of the code fields and the document number, and passes the nested Name to its
 * own Validate. Any failure ends the method with a Microsoft.Rest ValidationException, so only the
 * first broken rule is reported. Optional dates and codes may stay null, and in that case they are
 * skipped.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PersonTravelDocumentRequest
    {
        public PersonTravelDocumentRequest() { }
        /// <summary>
        /// The three required values come first in the parameter list, and every other argument
        /// defaults to null. All nine are assigned without checks, so Validate must be called
        /// separately.
        /// </summary>
        public PersonTravelDocumentRequest(string documentTypeCode, Name name, string number, bool? defaultProperty = default(bool?), string birthCountry = default(string), string issuedByCode = default(string), string nationality = default(string), DateTime? expirationDate = default(DateTime?), DateTime? issuedDate = default(DateTime?))
        {
            DefaultProperty = defaultProperty;
            DocumentTypeCode = documentTypeCode;
            BirthCountry = birthCountry;
            IssuedByCode = issuedByCode;
            Name = name;
            Nationality = nationality;
            ExpirationDate = expirationDate;
            Number = number;
            IssuedDate = issuedDate;
        }

        /// <summary>
        /// This maps to the JSON key "default", which cannot be used as a plain C# property name.
        /// </summary>
        [JsonProperty(PropertyName = "default")]
        public bool? DefaultProperty { get; set; }
        [JsonProperty(PropertyName = "documentTypeCode")]
        public string DocumentTypeCode { get; set; }
        [JsonProperty(PropertyName = "birthCountry")]
        public string BirthCountry { get; set; }
        [JsonProperty(PropertyName = "issuedByCode")]
        public string IssuedByCode { get; set; }
        /// <summary>
        /// A nested object whose own rules are checked by calling Name.Validate from this class's
        /// Validate.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }
        [JsonProperty(PropertyName = "nationality")]
        public string Nationality { get; set; }
        [JsonProperty(PropertyName = "expirationDate")]
        public DateTime? ExpirationDate { get; set; }
        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }
        [JsonProperty(PropertyName = "issuedDate")]
        public DateTime? IssuedDate { get; set; }

        public virtual void Validate()
        {
            if (DocumentTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DocumentTypeCode");
            }
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (Number == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Number");
            }
            if (DocumentTypeCode != null)
            {
                // Type codes of up to 4 characters pass, and "ABCDE" throws MaxLength with the
                // limit 4.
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
                // When IssuedByCode is set, it is limited to three characters.
                if (IssuedByCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "IssuedByCode", 3);
                }
                if (IssuedByCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "IssuedByCode", 0);
                }
            }
            // Name is validated only after DocumentTypeCode and IssuedByCode, so a code that is
            // too long is reported before any problem inside Name. Name's own rules decide what it
            // throws.
            if (Name != null)
            {
                Name.Validate();
            }
            if (Nationality != null)
            {
                // When Nationality is given, it may have at most 2 characters.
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
                // A document number of up to 35 characters passes, and a 36-character number
                // throws MaxLength with the limit 35.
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
