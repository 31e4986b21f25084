/*
 * Describes the customer on an order: identifiers, a Name, a ConsumerAddress, a birth date, email,
 * company, a type string and three phone-style numbers, each bound to a JSON key. Validate hands
 * off to Name and Address when they are present. It then caps HomePhone, WorkPhone and Fax at 20
 * characters each and throws ValidationException at the first failure. Order.Validate calls it
 * whenever the order has a customer.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class OrderCustomer
    {
        // Empty Constructor for Json Deserialiser
        public OrderCustomer() { }

        // Full Constructor
        public OrderCustomer(string customerKey = default(string), Name name = default(Name), string customerNumber = default(string), ConsumerAddress address = default(ConsumerAddress), DateTime? dateOfBirth = default(DateTime?), string emailAddress = default(string), string companyName = default(string), string type = default(string), string homePhone = default(string), string workPhone = default(string), string fax = default(string))
        {
            CustomerKey = customerKey;
            Name = name;
            CustomerNumber = customerNumber;
            Address = address;
            DateOfBirth = dateOfBirth;
            EmailAddress = emailAddress;
            CompanyName = companyName;
            Type = type;
            HomePhone = homePhone;
            WorkPhone = workPhone;
            Fax = fax;
        }

        [JsonProperty(PropertyName = "customerKey")]
        public string CustomerKey { get; set; }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        [JsonProperty(PropertyName = "address")]
        public ConsumerAddress Address { get; set; }

        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// EmailAddress, CustomerNumber and DateOfBirth have no rule in Validate and are accepted
        /// in any form.
        /// </summary>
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
        /// Nested objects are checked first, so a Name error is raised before an Address error, and
        /// both come before any phone length problem.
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
            // Each phone string passes when it is null or up to 20 characters long. A 21-character
            // value throws MaxLength naming the field.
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
