/*
 * Holds a single phone number for a JSON body. Validate rejects a null number, and any number
 * longer than 20 characters, by throwing a Microsoft.Rest ValidationException.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PhoneNumberBase
    {
        public PhoneNumberBase() { }
        public PhoneNumberBase(string number)
        {
            Number = number;
        }

        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        public virtual void Validate()
        {
            if (Number == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Number");
            }
            if (Number != null)
            {
                // A 21-character string throws MaxLength with the limit 20, while an empty string
                // passes.
                if (Number.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Number", 20);
                }
                if (Number.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Number", 0);
                }
            }
        }
    }
}
