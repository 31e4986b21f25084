/*
 * Holds a consumer's name, address, birth date, email, company, type and phone numbers as a model
 * for the DotRez API, with each property bound by a JsonProperty attribute to its camelCase JSON
 * key. Validate works through the object in a fixed order. It hands the nested Name and
 * ConsumerAddress to their own Validate methods when they are present, then checks the three phone
 * strings against a 20-character limit. It throws a Microsoft.Rest ValidationException at the
 * first failure, so later fields go unchecked once one fails.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class Consumer
    {
        /// <summary>
        /// Lets a JSON deserializer create an empty instance, with every property starting as null.
        /// </summary>
        public Consumer() { }
        /// <summary>
        /// Every argument is optional, so callers name only the fields they have; omitted ones stay
        /// null and Validate skips them.
        /// </summary>
        public Consumer(Name name = null, ConsumerAddress address = null, System.DateTime? dateOfBirth = default(System.DateTime?), string emailAddress = null, string companyName = null, string type = null, string homePhone = null, string workPhone = null, string fax = null)
        {
            Name = name;
            Address = address;
            DateOfBirth = dateOfBirth;
            EmailAddress = emailAddress;
            CompanyName = companyName;
            Type = type;
            HomePhone = homePhone;
            WorkPhone = workPhone;
            Fax = fax;
        }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        [JsonProperty(PropertyName = "address")]
        public ConsumerAddress Address { get; set; }

        /// <summary>
        /// Nullable, so an unknown birth date can be held; Validate does not check this value.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }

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
        /// Checks only Name, Address, HomePhone, WorkPhone and Fax; EmailAddress, CompanyName, Type
        /// and DateOfBirth are not checked.
        /// </summary>
        public virtual void Validate()
        {
            if (Name != null)
            {
                Name.Validate();
            }
            if (Address != null)
            {
                Address.Validate();
            }
            // Null phones are allowed. A 20-character value passes, while a 21-character value
            // throws MaxLength naming HomePhone with limit 20.
            if (HomePhone != null)
            {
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
