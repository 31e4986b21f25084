/*
 * Expresses the criteria for a participant as a JSON model: an optional name plus type code,
 * primary flag, birth date and resident country. Validate applies the same field rules as
 * ParticipantBase and also delegates to the nested Name when one is set. Checks run in this order:
 * type-code null check, Name, type-code length, country length. The first failure throws
 * ValidationException.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class ParticipantCriteria
    {
        public ParticipantCriteria()
        {
        }

        /// <summary>
        /// participantTypeCode has no default, while name and the other arguments default to null.
        /// The body assigns Name first, but the order of assignment has no effect.
        /// </summary>
        public ParticipantCriteria(string participantTypeCode, Name name = default(Name), bool? isPrimary = default(bool?), DateTime? dateOfBirth = default(DateTime?), string residentCountry = default(string))
        {
            Name = name;
            ParticipantTypeCode = participantTypeCode;
            IsPrimary = isPrimary;
            DateOfBirth = dateOfBirth;
            ResidentCountry = residentCountry;
        }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        [JsonProperty(PropertyName = "participantTypeCode")]
        public string ParticipantTypeCode { get; set; }

        [JsonProperty(PropertyName = "isPrimary")]
        public bool? IsPrimary { get; set; }

        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "residentCountry")]
        public string ResidentCountry { get; set; }

        public virtual void Validate()
        {
            if (ParticipantTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ParticipantTypeCode");
            }
            // Name is validated between the two type-code checks, so a Name error is reported
            // ahead of an over-long type code.
            if (Name != null)
            {
                Name.Validate();
            }
            if (ParticipantTypeCode != null)
            {
                // The same inclusive 4-character cap: a 4-character code passes, and a 5-character
                // one throws MaxLength with 4.
                if (ParticipantTypeCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ParticipantTypeCode", 4);
                }
                if (ParticipantTypeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ParticipantTypeCode", 0);
                }
            }
            if (ResidentCountry != null)
            {
                // ResidentCountry, when set, may be at most 2 characters; an empty string also
                // passes.
                if (ResidentCountry.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ResidentCountry", 2);
                }
                if (ResidentCountry.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ResidentCountry", 0);
                }
            }
        }
    }
}
