/*
 * Describes one payment on an order as a Newtonsoft.Json model: key, type, currency, holder name,
 * number, expiry, security code, amount, description, issue number, billing address, email and
 * phone numbers. Validate requires Type and Number. It then delegates to the nested Name, Address
 * and each phone number, throwing ValidationException at the first failure. The fields match
 * OrderPaymentBase one for one, with PaymentKey and CurrencyCode added.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class OrderPayment
    {
        public OrderPayment()
        {
        }

        /// <summary>
        /// type and number have no defaults, and they are the two members Validate requires. Every
        /// other argument defaults to null and is stored unchecked.
        /// </summary>
        public OrderPayment(string type, string number, string paymentKey = default(string), string currencyCode = default(string), Name name = default(Name), DateTime? expiration = default(DateTime?), string cvv = default(string), double? amount = default(double?), string description = default(string), string issueNumber = default(string), Address address = default(Address), string emailAddress = default(string), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>))
        {
            PaymentKey = paymentKey;
            Type = type;
            CurrencyCode = currencyCode;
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

        [JsonProperty(PropertyName = "paymentKey")]
        public string PaymentKey { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

        [JsonProperty(PropertyName = "cvv")]
        public string Cvv { get; set; }

        /// <summary>
        /// Nullable, so an unset amount stays null and can be told apart from an amount of zero.
        /// </summary>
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

        /// <summary>
        /// Nothing checks PaymentKey, CurrencyCode, Expiration, Cvv, Amount, Description,
        /// IssueNumber or EmailAddress, so any of them may be null.
        /// </summary>
        public virtual void Validate()
        {
            // The required fields are checked before the nested objects, so a payment missing Type
            // fails on Type even if its Name is also invalid.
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
            if (Address != null)
            {
                Address.Validate();
            }
            // A null list passes, and null entries in it are skipped. Non-null entries are
            // validated in list order, stopping at the first that throws.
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
