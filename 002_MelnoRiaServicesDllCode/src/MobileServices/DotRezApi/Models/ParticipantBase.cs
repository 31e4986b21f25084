/*
 * Holds the core traits of a participant as a JSON model: type code, primary flag, birth date and
 * resident country. Validate requires ParticipantTypeCode and caps it at 4 characters. It caps
 * ResidentCountry at 2 characters when present, throwing ValidationException at the first failure.
 * ParticipantCriteria and ParticipantLinkedResult apply the same rules to the same fields.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class ParticipantBase
    {
        public ParticipantBase()
        {
        }

        /// <summary>
        /// participantTypeCode is the only argument without a default, and it is the only field
        /// Validate requires.
        /// </summary>
        public ParticipantBase(string participantTypeCode, bool? isPrimary = default(bool?), DateTime? dateOfBirth = default(DateTime?), string residentCountry = default(string))
        {
            ParticipantTypeCode = participantTypeCode;
            IsPrimary = isPrimary;
            DateOfBirth = dateOfBirth;
            ResidentCountry = residentCountry;
        }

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
            // The null check runs first, so a missing type code is reported as CannotBeNull rather
            // than as a length error.
            if (ParticipantTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ParticipantTypeCode");
            }
            if (ParticipantTypeCode != null)
            {
                // Example: "ABC" (3 characters) and "ABCD" (4) pass, and "ABCDE" (5) throws
                // MaxLength with 4. An empty string also passes.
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
                // Up to 2 characters: "AB" passes and "ABC" throws MaxLength with 2. A null
                // country skips the check.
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
