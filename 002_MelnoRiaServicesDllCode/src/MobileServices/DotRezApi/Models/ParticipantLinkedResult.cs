/*
 * Describes a participant linked to a passenger key as a JSON model, together with type code,
 * primary flag, birth date and resident country. Validate enforces the same rules as
 * ParticipantBase: a non-null type code of at most 4 characters and, when present, a country of at
 * most 2. The first failure throws ValidationException. PassengerKey is not checked, so a result
 * without one passes.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class ParticipantLinkedResult
    {
        public ParticipantLinkedResult()
        {
        }

        /// <summary>
        /// participantTypeCode is the only argument without a default. passengerKey and the rest
        /// may be left null.
        /// </summary>
        public ParticipantLinkedResult(string participantTypeCode, string passengerKey = default(string), bool? isPrimary = default(bool?), DateTime? dateOfBirth = default(DateTime?), string residentCountry = default(string))
        {
            PassengerKey = passengerKey;
            ParticipantTypeCode = participantTypeCode;
            IsPrimary = isPrimary;
            DateOfBirth = dateOfBirth;
            ResidentCountry = residentCountry;
        }

        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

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
            // The null check comes first, so a missing type code fails as CannotBeNull before any
            // length rule runs.
            if (ParticipantTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ParticipantTypeCode");
            }
            if (ParticipantTypeCode != null)
            {
                // Inclusive limit: a code of up to 4 characters passes, and a 5-character one
                // throws MaxLength with 4.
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
                // Example: "AB" passes and "ABC" throws MaxLength with 2; null skips the check.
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
