/*
 * Pairs an optional list of phone numbers with an optional Name, each mapped to a JSON key.
 * Validate requires neither field; it skips null list entries and hands each present element to
 * its own Validate.
 */
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public  class ContactDetails
    {
        public ContactDetails() { }
        public ContactDetails(System.Collections.Generic.IList<PhoneNumber> phoneNumbers = null, Name name = null)
        {
            PhoneNumbers = phoneNumbers;
            Name = name;
        }

        [JsonProperty(PropertyName = "phoneNumbers")]
        public System.Collections.Generic.IList<PhoneNumber> PhoneNumbers { get; set; }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        public virtual void Validate()
        {
            if (PhoneNumbers != null)
            {
                // Null elements are skipped, and the first element that fails throws.
                foreach (var element in PhoneNumbers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Name != null)
            {
                Name.Validate();
            }
        }
    }
}
