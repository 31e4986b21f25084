namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// A locator is a unique identifier that point to a specific reservation
    /// action. For example, this could be Document ControlNumber to identity
    /// a specific booking document. Usually this will be a Record Locator
    /// that is a system assigned unique record identifier. These attributes
    /// define a locator being referenced and may often be modeled as a
    /// positional string due to the argument order being fixed.
    /// </summary>
    public partial class RecordLocator
    {
        /// <summary>
        /// Initializes a new instance of the RecordLocator class.
        /// </summary>
        public RecordLocator()
        {
          // Every code property starts null, which passes all checks in Validate.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the RecordLocator class.
        /// </summary>
        /// <param name="systemDomainCode">The domain or network that the
        /// system is a part of.</param>
        /// <param name="owningSystemCode">The owner of the record locator. For
        /// example, a system could have a DCS data source which is not the
        /// owner of the record so it may pass-along other system's record
        /// locators if needed.</param>
        /// <param name="bookingSystemCode">For example, the the owner of a
        /// record locator (i.e. owningSystemCode) might the DCS, YY, etc. but
        /// perhaps the Center Reservation System that created the record
        /// (i.e. bookingSystemCode) was AS4 or AMADEUS or a variety of other
        /// systems.</param>
        /// <param name="recordCode">Alphanumeric reference for a record
        /// locator. This code is usually meant to hold only alphabetic and
        /// numeric values. Most messaging clients would have to implement an
        /// additional string serialization mechanism to support encapulation
        /// of other symbols. This information might be Base64 encoded and
        /// made to fit into this field.</param>
        /// <param name="hostedCarrierCode">For example, the the owner of a
        /// record locator (i.e. owningSystemCode) might the DCS, YY,
        /// etc.</param>
        /// <param name="interactionPurpose">Interaction Purpose code may refer
        /// to a process with a transaction, such as an Interaction Purpose
        /// Code of 'QUOTE' and a record locator of '0001k7l3' would be a
        /// quoated product transaction. E.g. Create(YY, QUOTE,
        /// AA5BDA(PQID1), '0001k7l3'). This could be a helpful automation
        /// tool, as this information would be visible and potentially usable
        /// by any consumer of the DMI Resource Management Service. The
        /// Interaction Purpose prefix 'QUOTE' may be a way of referencing the
        /// transactions of in DotREZ (e.g. QUOTE, DOTREZ). If the
        /// QUOTE-&gt;exchangeQuoteData is processed the return structure will
        /// contain the interaction purpose. GetProductReservation(YY, QUOTE,
        /// AA5BDA(PQID1), '0001k7l3').</param>
        public RecordLocator(string systemDomainCode = null, string owningSystemCode = null, string bookingSystemCode = null, string recordCode = null, string hostedCarrierCode = null, string interactionPurpose = null)
        {
            // Values are stored as given; the length limits are only enforced when Validate is
            // called.
            SystemDomainCode = systemDomainCode;
            OwningSystemCode = owningSystemCode;
            BookingSystemCode = bookingSystemCode;
            RecordCode = recordCode;
            HostedCarrierCode = hostedCarrierCode;
            InteractionPurpose = interactionPurpose;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the domain or network that the system is a part of.
        /// </summary>
        [JsonProperty(PropertyName = "systemDomainCode")]
        public string SystemDomainCode { get; set; }

        /// <summary>
        /// Gets or sets the owner of the record locator. For example, a
        /// system could have a DCS data source which is not the owner of the
        /// record so it may pass-along other system's record locators if
        /// needed.
        /// </summary>
        [JsonProperty(PropertyName = "owningSystemCode")]
        public string OwningSystemCode { get; set; }

        /// <summary>
        /// Gets or sets for example, the the owner of a record locator (i.e.
        /// owningSystemCode) might the DCS, YY, etc. but perhaps the Center
        /// Reservation System that created the record (i.e. bookingSystemCode)
        /// was AS4 or AMADEUS or a variety of other systems.
        /// </summary>
        [JsonProperty(PropertyName = "bookingSystemCode")]
        public string BookingSystemCode { get; set; }

        /// <summary>
        /// Gets or sets alphanumeric reference for a record locator. This code
        /// is usually meant to hold only alphabetic and numeric values. Most
        /// messaging clients would have to implement an additional string
        /// serialization mechanism to support encapulation of other symbols.
        /// This information might be Base64 encoded and made to fit into this
        /// field.
        /// </summary>
        [JsonProperty(PropertyName = "recordCode")]
        public string RecordCode { get; set; }

        /// <summary>
        /// Gets or sets for example, the the owner of a record locator (i.e.
        /// owningSystemCode) might the DCS, YY, etc.
        /// </summary>
        [JsonProperty(PropertyName = "hostedCarrierCode")]
        public string HostedCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets interaction Purpose code may refer to a process with a
        /// transaction, such as an Interaction Purpose Code of 'QUOTE' and a
        /// record locator of '0001k7l3' would be a quoated product
        /// transaction. E.g. Create(YY, QUOTE, AA5BDA(PQID1), '0001k7l3').
        /// This could be a helpful automation tool, as this information would
        /// be visible and potentially usable by any consumer of the DMI
        /// Resource Management Service. The Interaction Purpose prefix 'QUOTE'
        /// may be a way of referencing the transactions of in DotREZ (e.g.
        /// QUOTE, DOTREZ). If the QUOTE-&gt;exchangeQuoteData is processed the
        /// return structure will contain the interaction purpose.
        /// GetProductReservation(YY, QUOTE, AA5BDA(PQID1), '0001k7l3').
        /// </summary>
        [JsonProperty(PropertyName = "interactionPurpose")]
        public string InteractionPurpose { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The three system codes and HostedCarrierCode allow at most 3 characters; a
            // 4-character code throws.
            if (SystemDomainCode != null)
            {
                if (SystemDomainCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SystemDomainCode", 3);
                }
                // Length is never below zero, so each MinLength branch in this method cannot be
                // reached.
                if (SystemDomainCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SystemDomainCode", 0);
                }
            }
            if (OwningSystemCode != null)
            {
                if (OwningSystemCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "OwningSystemCode", 3);
                }
                if (OwningSystemCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "OwningSystemCode", 0);
                }
            }
            if (BookingSystemCode != null)
            {
                if (BookingSystemCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "BookingSystemCode", 3);
                }
                if (BookingSystemCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "BookingSystemCode", 0);
                }
            }
            // RecordCode allows up to 12 characters, so a 12-character code passes and a
            // 13-character one throws.
            if (RecordCode != null)
            {
                if (RecordCode.Length > 12)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RecordCode", 12);
                }
                if (RecordCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RecordCode", 0);
                }
            }
            if (HostedCarrierCode != null)
            {
                if (HostedCarrierCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "HostedCarrierCode", 3);
                }
                if (HostedCarrierCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "HostedCarrierCode", 0);
                }
            }
            // InteractionPurpose allows up to 20 characters, so purpose codes such as 'QUOTE' or
            // 'DOTREZ' pass.
            if (InteractionPurpose != null)
            {
                if (InteractionPurpose.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "InteractionPurpose", 20);
                }
                if (InteractionPurpose.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "InteractionPurpose", 0);
                }
            }
        }
    }
}
