/*
 * Describes one participant of an order as a Newtonsoft.Json model: key, name, type code, address,
 * primary flag, birth date, identity document and contact details. Validate steps into the nested
 * Name and ConsumerAddress when they are set. It caps the three phone-style strings at 20
 * characters and throws Microsoft.Rest's ValidationException at the first rule broken. No field is
 * required, so a participant with every member null passes.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class OrderParticipant
    {
        public OrderParticipant()
        {
        }

        /// <summary>
        /// Every argument is optional and is stored without checks; the length limits apply only
        /// when Validate is called.
        /// </summary>
        public OrderParticipant(string participantKey = default(string), string description = default(string), Name name = default(Name), string participantTypeCode = default(string), ConsumerAddress address = default(ConsumerAddress), bool? isPrimary = default(bool?), DateTime? dateOfBirth = default(DateTime?), ParticipantDocument document = default(ParticipantDocument), string emailAddress = default(string), string companyName = default(string), string type = default(string), string homePhone = default(string), string workPhone = default(string), string fax = default(string))
        {
            ParticipantKey = participantKey;
            Description = description;
            Name = name;
            ParticipantTypeCode = participantTypeCode;
            Address = address;
            IsPrimary = isPrimary;
            DateOfBirth = dateOfBirth;
            Document = document;
            EmailAddress = emailAddress;
            CompanyName = companyName;
            Type = type;
            HomePhone = homePhone;
            WorkPhone = workPhone;
            Fax = fax;
        }

        [JsonProperty(PropertyName = "participantKey")]
        public string ParticipantKey { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        [JsonProperty(PropertyName = "participantTypeCode")]
        public string ParticipantTypeCode { get; set; }

        [JsonProperty(PropertyName = "address")]
        public ConsumerAddress Address { get; set; }

        /// <summary>
        /// Nullable, so an absent flag can be told apart from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "isPrimary")]
        public bool? IsPrimary { get; set; }

        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "document")]
        public ParticipantDocument Document { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "companyName")]
        public string CompanyName { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "homePhone")]
        public string HomePhone { get; set; }

        [JsonProperty(PropertyName = "workPhone")]
        public string WorkPhone { get; set; }

        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        /// <summary>
        /// Checks run in a fixed order: Name, Address, HomePhone, WorkPhone, then Fax. The first
        /// failure throws, so one call reports at most one broken rule.
        /// </summary>
        public virtual void Validate()
        {
            // Name and Address are checked by their own Validate methods. A null nested object is
            // skipped rather than rejected.
            if (Name != null)
            {
                Name.Validate();
            }
            if (Address != null)
            {
                Address.Validate();
            }
            if (HomePhone != null)
            {
                // The limit is inclusive: a 20-character number passes, and a 21-character one
                // throws MaxLength with the limit 20.
                if (HomePhone.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "HomePhone", 20);
                }
                if (HomePhone.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "HomePhone", 0);
                }
            }
            if (WorkPhone != null)
            {
                // Same inclusive 20-character cap as HomePhone; a null WorkPhone skips the check.
                if (WorkPhone.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "WorkPhone", 20);
                }
                if (WorkPhone.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "WorkPhone", 0);
                }
            }
            if (Fax != null)
            {
                // Same 20-character cap. Fax is checked last, so it is only reached when every
                // earlier rule has passed.
                if (Fax.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Fax", 20);
                }
                if (Fax.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Fax", 0);
                }
            }
        }
    }
}
