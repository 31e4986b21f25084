/*
 * Holds one passenger's travel document as a JSON model: each property maps through
 * Newtonsoft.Json to a camelCase field of the same name. The constructor takes documentTypeCode,
 * name and number as required parameters. The six others default to null. Nothing is checked when
 * an instance is built or a property is set; checks happen only when Validate is called. Validate
 * tests the three required values for null, then applies length caps and passes Name to its own
 * Validate. It throws Microsoft.Rest's ValidationException at the first rule that fails.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Passenger Travel Document
    /// </summary>
    public class PassengerTravelDocument
    {
        /// <summary>
        /// Initializes a new instance of the
        /// Models.PassengerTravelDocument class.
        /// </summary>
        public PassengerTravelDocument() { }

        /// <summary>
        /// Initializes a new instance of the
        /// Models.PassengerTravelDocument class.
        /// </summary>
        /// <param name="documentTypeCode">DocumentTypeCode</param>
        /// <param name="name">Name</param>
        /// <param name="number">Number</param>
        /// <param name="passengerTravelDocumentKey">
        /// PassengerTravelDocumentKey</param>
        /// <param name="birthCountry">BirthCountry</param>
        /// <param name="issuedByCode">IssuedByCode</param>
        /// <param name="nationality">Nationality</param>
        /// <param name="expirationDate">ExpirationDate</param>
        /// <param name="issuedDate">IssuedDate</param>
        public PassengerTravelDocument(string documentTypeCode, Name name,
            string number, string passengerTravelDocumentKey = default(string),
            string birthCountry = default(string), string issuedByCode = default(string),
            string nationality = default(string),
            System.DateTime? expirationDate = default(System.DateTime?), System.DateTime? issuedDate = default(System.DateTime?))
        {
            // Arguments are stored exactly as passed, with no checks. A null documentTypeCode,
            // name or number is accepted here and is rejected only later, by Validate.
            PassengerTravelDocumentKey = passengerTravelDocumentKey;
            DocumentTypeCode = documentTypeCode;
            BirthCountry = birthCountry;
            IssuedByCode = issuedByCode;
            // Name is the only nested model here, and the only property whose own rules Validate
            // passes on to it.
            Name = name;
            Nationality = nationality;
            // ExpirationDate and IssuedDate are null when omitted. Validate puts no constraint on
            // either date, alone or compared with the other.
            ExpirationDate = expirationDate;
            Number = number;
            IssuedDate = issuedDate;
        }

        /// <summary>
        /// Gets or sets passengerTravelDocumentKey
        /// </summary>
        [JsonProperty(PropertyName = "passengerTravelDocumentKey")]
        public string PassengerTravelDocumentKey { get; set; }

        /// <summary>
        /// Gets or sets documentTypeCode
        /// </summary>
        [JsonProperty(PropertyName = "documentTypeCode")]

        public string DocumentTypeCode { get; set; }

        /// <summary>
        /// Gets or sets birthCountry
        /// </summary>
        [JsonProperty(PropertyName = "birthCountry")]

        public string BirthCountry { get; set; }

        /// <summary>
        /// Gets or sets issuedByCode
        /// </summary>
        [JsonProperty(PropertyName = "issuedByCode")]

        public string IssuedByCode { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]

        public Name Name { get; set; }

        /// <summary>
        /// Gets or sets nationality
        /// </summary>
        [JsonProperty(PropertyName = "nationality")]

        public string Nationality { get; set; }

        /// <summary>
        /// Gets or sets expirationDate
        /// </summary>
        [JsonProperty(PropertyName = "expirationDate")]

        public System.DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Gets or sets number
        /// </summary>
        [JsonProperty(PropertyName = "number")]

        public string Number { get; set; }

        /// <summary>
        /// Gets or sets issuedDate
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
            // The required-field checks run first and stop at the first failure. If
            // DocumentTypeCode, Name and Number are all null, the exception names only
            // DocumentTypeCode.
            if (DocumentTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DocumentTypeCode");
            }

            // Name is checked before Number. A document missing both reports Name.
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }

            // Number is the last required field. Once past this point, all three required values
            // are known to be non-null.
            if (Number == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Number");
            }

            // The cap is 4 characters: "ABCDE" (length 5) throws MaxLength with limit 4, while "P"
            // or an empty string passes.
            if (DocumentTypeCode != null)
            {
                if (DocumentTypeCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DocumentTypeCode", 4);
                }
                if (DocumentTypeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DocumentTypeCode", 0);
                }
            }

            // IssuedByCode is optional, so null skips its check. Otherwise it may be at most 3
            // characters, so a 4-character code throws MaxLength 3.
            if (IssuedByCode != null)
            {
                if (IssuedByCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "IssuedByCode", 3);
                }
                if (IssuedByCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "IssuedByCode", 0);
                }
            }

            // Name's own rules run only after the checks above. A too-long DocumentTypeCode or
            // IssuedByCode is reported before any problem inside Name.
            if (Name != null)
            {
                Name.Validate();
            }

            // Nationality is optional and capped at 2 characters. A 3-character value such as
            // "ABC" throws MaxLength 2.
            if (Nationality != null)
            {
                if (Nationality.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Nationality", 2);
                }
                if (Nationality.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Nationality", 0);
                }
            }

            // Number is capped at 35 characters, so a 36-character value throws MaxLength 35.
            // Because it is checked last, its error surfaces only when every earlier rule has
            // passed.
            if (Number != null)
            {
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
