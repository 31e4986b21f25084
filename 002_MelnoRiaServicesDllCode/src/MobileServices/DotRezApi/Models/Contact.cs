/*
 * Models a booking contact for the DotRez API. It has a required contact type code and Name, plus
 * optional phone numbers, culture, address, email, customer number, source organization,
 * distribution and notification options and company name, each mapped to a camelCase JSON key.
 * Validate first enforces the two required fields with CannotBeNull. It then validates each
 * non-null phone number, checks string lengths, hands Address to its own Validate, and finally
 * validates Name. The first failed rule throws a ValidationException, so this order decides which
 * error a caller sees when several fields are bad.
 */
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class Contact
    {
        public Contact() { }
        /// <summary>
        /// contactTypeCode and name have no defaults because Validate rejects either one being
        /// null; every other argument is optional.
        /// </summary>
        public Contact(string contactTypeCode, Name name, System.Collections.Generic.IList<PhoneNumber> phoneNumbers = null, string cultureCode = null, Address address = null, string emailAddress = null, string customerNumber = null, string sourceOrganization = null, string distributionOption = null, string notificationPreference = null, string companyName = null)
        {
            ContactTypeCode = contactTypeCode;
            PhoneNumbers = phoneNumbers;
            CultureCode = cultureCode;
            Address = address;
            EmailAddress = emailAddress;
            CustomerNumber = customerNumber;
            SourceOrganization = sourceOrganization;
            DistributionOption = distributionOption;
            NotificationPreference = notificationPreference;
            CompanyName = companyName;
            Name = name;
        }

        [JsonProperty(PropertyName = "contactTypeCode")]
        public string ContactTypeCode { get; set; }

        /// <summary>
        /// A null list is allowed, and null entries inside it are skipped rather than rejected.
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumbers")]
        public System.Collections.Generic.IList<PhoneNumber> PhoneNumbers { get; set; }

        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// This is the Address type, not ConsumerAddress; its own Validate supplies the rules
        /// applied here.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public Address Address { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        [JsonProperty(PropertyName = "sourceOrganization")]
        public string SourceOrganization { get; set; }

        [JsonProperty(PropertyName = "distributionOption")]
        public string DistributionOption { get; set; }

        [JsonProperty(PropertyName = "notificationPreference")]
        public string NotificationPreference { get; set; }

        [JsonProperty(PropertyName = "companyName")]
        public string CompanyName { get; set; }

        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        /// <summary>
        /// Only CultureCode (17), CustomerNumber (20), SourceOrganization (10) and CompanyName (64)
        /// have length limits; EmailAddress, DistributionOption and NotificationPreference are not
        /// checked.
        /// </summary>
        public virtual void Validate()
        {
            if (ContactTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ContactTypeCode");
            }
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (PhoneNumbers != null)
            {
                // Each phone number validates itself, and the loop stops at the first one that
                // throws.
                foreach (var element in PhoneNumbers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (CultureCode != null)
            {
                // A 17-character culture code passes; an 18-character one throws MaxLength naming
                // CultureCode.
                if (CultureCode.Length > 17)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CultureCode", 17);
                }
                if (CultureCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CultureCode", 0);
                }
            }
            if (Address != null)
            {
                Address.Validate();
            }
            if (CustomerNumber != null)
            {
                if (CustomerNumber.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CustomerNumber", 20);
                }
                if (CustomerNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CustomerNumber", 0);
                }
            }
            if (SourceOrganization != null)
            {
                if (SourceOrganization.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SourceOrganization", 10);
                }
                if (SourceOrganization.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SourceOrganization", 0);
                }
            }
            if (CompanyName != null)
            {
                if (CompanyName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CompanyName", 64);
                }
                if (CompanyName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CompanyName", 0);
                }
            }
            // Name's own rules run last, after every length check, so a too-long company name is
            // reported before a faulty name.
            if (Name != null)
            {
                Name.Validate();
            }
        }
    }
}
