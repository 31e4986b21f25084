/*
 * Holds payment fields without a payment key or currency code, for JSON transfer: type, name,
 * number, expiry, security code, amount, description, issue number, address, email and phone
 * numbers. Its Validate follows the same steps as OrderPayment's. Type and Number must be
 * non-null, then Name, Address and each non-null phone number validate themselves, with the first
 * failure throwing ValidationException.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class OrderPaymentBase
    {
        public OrderPaymentBase()
        {
        }

        /// <summary>
        /// Only type and number lack defaults. An instance built with the parameterless constructor
        /// fails Validate until both are set.
        /// </summary>
        public OrderPaymentBase(string type, string number, Name name = default(Name), DateTime? expiration = default(DateTime?), string cvv = default(string), double? amount = default(double?), string description = default(string), string issueNumber = default(string), Address address = default(Address), string emailAddress = default(string), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>))
        {
            Type = type;
            Name = name;
            Number = number;
            Expiration = expiration;
            Cvv = cvv;
            Amount = amount;
            Description = description;
            IssueNumber = issueNumber;
            Address = address;
            EmailAddress = emailAddress;
            PhoneNumbers = phoneNumbers;
        }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

        [JsonProperty(PropertyName = "cvv")]
        public string Cvv { get; set; }

        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "issueNumber")]
        public string IssueNumber { get; set; }

        [JsonProperty(PropertyName = "address")]
        public Address Address { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        public virtual void Validate()
        {
            // Type is checked before Number, so when both are null the exception names Type.
            if (Type == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Type");
            }
            if (Number == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Number");
            }
            if (Name != null)
            {
                Name.Validate();
            }
            // Address here is the Address type, not the ConsumerAddress used by the participant
            // models, so a different set of nested rules applies.
            if (Address != null)
            {
                Address.Validate();
            }
            // Example: for a list of [valid, null, invalid], the first entry is validated, the
            // null is skipped, and the third throws. An empty list passes.
            if (PhoneNumbers != null)
            {
                foreach (var element in PhoneNumbers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
