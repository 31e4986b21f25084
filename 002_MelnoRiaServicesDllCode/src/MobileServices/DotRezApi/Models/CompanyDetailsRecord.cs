namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A slimmer version of CompanyDetails with no notes. It has the same required Name and the
    /// same rules for URL, address and phone numbers.
    /// </summary>
    public class CompanyDetailsRecord
    {
        /// <summary>
        /// Initializes a new instance of the CompanyDetailsRecord class.
        /// </summary>
        public CompanyDetailsRecord()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CompanyDetailsRecord class.
        /// </summary>
        public CompanyDetailsRecord(string name, Address address = default(Address), string url = default(string), string emailAddress = default(string), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>))
        {
            this.Name = name;
            this.Address = address;
            this.Url = url;
            this.EmailAddress = emailAddress;
            this.PhoneNumbers = phoneNumbers;
        }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets address
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public Address Address { get; set; }

        /// <summary>
        /// Gets or sets url
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets emailAddress
        /// </summary>
        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets phoneNumbers
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only a null Name is rejected, so an empty string is accepted.
            if (this.Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (this.Address != null)
            {
                this.Address.Validate();
            }
            if (this.Url != null)
            {
                if (this.Url.Length > 2048)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Url", 2048);
                }
                if (this.Url.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Url", 0);
                }
            }
            // Null phone entries are skipped. Validation stops at the first entry that fails.
            if (this.PhoneNumbers != null)
            {
                foreach (var element in this.PhoneNumbers)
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
