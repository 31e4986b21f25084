/*
 * Carries the data for one passenger in a request body, serialized by Json.NET under the
 * camel-case names in its attributes. Validate requires PassengerTypeCode and bounds the lengths
 * of CustomerNumber and DiscountCode. It then walks into each non-null nested model, calling that
 * model's own Validate: Name, Program, Info, each travel document and address, and Infant. The
 * first violation anywhere in that tree throws Microsoft.Rest.ValidationException and ends the
 * walk, so a caller sees one error at a time.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerRequest
    {
        /// <summary>
        /// Initializes a new instance of the PassengerRequest class.
        /// </summary>
        public PassengerRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerRequest class.
        /// </summary>
        public PassengerRequest(string passengerTypeCode, string customerNumber = default(string), Name name = default(Name), string discountCode = default(string), PassengerProgram program = default(PassengerProgram), PassengerInformation info = default(PassengerInformation), IList<TravelDocumentCreateRequest> travelDocuments = default(IList<TravelDocumentCreateRequest>), IList<PassengerAddress> addresses = default(IList<PassengerAddress>), DeltaMapperInfant infant = default(DeltaMapperInfant))
        {
            // PassengerTypeCode is the only required constructor argument, though it is assigned
            // last. The order has no effect because these auto-properties only store the value.
            // Lists are kept as the references passed in.
            CustomerNumber = customerNumber;
            Name = name;
            DiscountCode = discountCode;
            Program = program;
            Info = info;
            TravelDocuments = travelDocuments;
            Addresses = addresses;
            Infant = infant;
            PassengerTypeCode = passengerTypeCode;
        }

        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }

        [JsonProperty(PropertyName = "program")]
        public PassengerProgram Program { get; set; }

        [JsonProperty(PropertyName = "info")]
        public PassengerInformation Info { get; set; }

        [JsonProperty(PropertyName = "travelDocuments")]
        public IList<TravelDocumentCreateRequest> TravelDocuments { get; set; }

        [JsonProperty(PropertyName = "addresses")]
        public IList<PassengerAddress> Addresses { get; set; }

        [JsonProperty(PropertyName = "infant")]
        public DeltaMapperInfant Infant { get; set; }

        [JsonProperty(PropertyName = "passengerTypeCode")]
        public string PassengerTypeCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // This runs first, so a request with no PassengerTypeCode fails with CannotBeNull
            // before any other field or nested object is examined.
            if (PassengerTypeCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "PassengerTypeCode");
            }
            if (CustomerNumber != null)
            {
                // CustomerNumber may be up to 20 characters. A 21-character value throws
                // MaxLength, and null skips the check.
                if (CustomerNumber.Length > 20)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "CustomerNumber", 20);
                }
                if (CustomerNumber.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "CustomerNumber", 0);
                }
            }
            // Nested objects carry their own rules, so the limits for Name, Program and Info are
            // set in those classes, not here.
            if (Name != null)
            {
                Name.Validate();
            }
            if (DiscountCode != null)
            {
                if (DiscountCode.Length > 8)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "DiscountCode", 8);
                }
                if (DiscountCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "DiscountCode", 0);
                }
            }
            if (Program != null)
            {
                Program.Validate();
            }
            if (Info != null)
            {
                Info.Validate();
            }
            // A null list and null entries are both skipped. A list of [doc, null, doc] validates
            // only the two documents, and an empty list passes.
            if (TravelDocuments != null)
            {
                foreach (var element in TravelDocuments)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // Addresses are checked after travel documents, so a bad document is reported before a
            // bad address.
            if (Addresses != null)
            {
                foreach (var element1 in Addresses)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
            // Infant is validated last, so its errors surface only when everything before it has
            // passed.
            if (Infant != null)
            {
                Infant.Validate();

            }
        }
    }
}
