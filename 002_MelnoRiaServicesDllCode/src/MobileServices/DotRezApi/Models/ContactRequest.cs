/*
 * Models the contact data sent in a request. It has the same optional phone, culture, address,
 * email, customer, source organization, distribution, notification and company fields as Contact
 * and a required Name, but no contact type code. Validate rejects a null Name first, then
 * validates the phone numbers and the nested Address and checks the lengths of CultureCode,
 * CustomerNumber, SourceOrganization and CompanyName. Last, it runs Name's own checks, and it
 * throws a ValidationException at the first failure.
 */
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ContactRequest
    {
        /// <summary>
        /// Leaves Name null, so Validate throws CannotBeNull until Name is set.
        /// </summary>
        public ContactRequest() { }
        /// <summary>
        /// name is the only parameter without a default because Validate requires it.
        /// </summary>
        public ContactRequest(Name name, System.Collections.Generic.IList<PhoneNumber> phoneNumbers = null, string cultureCode = null, Address address = null, string emailAddress = null, string customerNumber = null, string sourceOrganization = null, string distributionOption = null, string notificationPreference = null, string companyName = null)
        {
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

        [JsonProperty(PropertyName = "phoneNumbers")]
        public System.Collections.Generic.IList<PhoneNumber> PhoneNumbers { get; set; }

        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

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

        public virtual void Validate()
        {
            // Checked before anything else, so a missing Name is reported even when other fields
            // are also invalid.
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (PhoneNumbers != null)
            {
                // Null phone entries are skipped; each remaining entry applies its own rules, and
                // the first failure stops the loop.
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
                // CultureCode allows up to 17 characters; 18 throws MaxLength naming CultureCode.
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
                // CustomerNumber allows 20 characters, and 21 throws MaxLength naming
                // CustomerNumber.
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
                // SourceOrganization is limited to 10 characters; an 11-character value throws
                // MaxLength.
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
                // CompanyName allows up to 64 characters; a 65-character value throws MaxLength
                // with limit 64.
                if (CompanyName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CompanyName", 64);
                }
                if (CompanyName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CompanyName", 0);
                }
            }
            // Name's own rules run only after all length checks on this object have passed.
            if (Name != null)
            {
                Name.Validate();
            }
        }
    }
}
