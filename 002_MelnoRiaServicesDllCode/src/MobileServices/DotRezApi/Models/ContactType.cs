/*
 * Describes a contact type by a required code, an optional inactive flag and an optional display
 * name, mapped to camelCase JSON keys. Validate rejects a null code and a Name longer than 64
 * characters.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ContactType
    {
        public ContactType() { }
        /// <summary>
        /// contactTypeCode has no default because Validate rejects null; a 65-character name would
        /// throw MaxLength with limit 64.
        /// </summary>
        public ContactType(string contactTypeCode, System.Nullable<bool> inActive = default(System.Nullable<bool>), string name = null)
        {
            ContactTypeCode = contactTypeCode;
            InActive = inActive;
            Name = name;
        }

        [JsonProperty(PropertyName = "contactTypeCode")]
        public string ContactTypeCode { get; set; }

        [JsonProperty(PropertyName = "inActive")]
        public System.Nullable<bool> InActive { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        public virtual void Validate()
        {
            if (ContactTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ContactTypeCode");
            }
            if (Name != null)
            {
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
        }
    }
}
