/*
 * Models a company's details (name, address, web address, email, internal and external notes, and
 * phone numbers) with JSON names mapped by Newtonsoft attributes. The constructor stores values
 * without checking them. Validate walks the fields in a fixed order and throws a
 * ValidationException at the first broken rule. It hands the nested Address and each PhoneNumber
 * to their own Validate methods, so their rules apply as part of this check.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class CompanyDetails
    {
        /// <summary>
        /// Initializes a new instance of the CompanyDetails class.
        /// </summary>
        public CompanyDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CompanyDetails class.
        /// </summary>
        public CompanyDetails(string name, Address address = default(Address), string url = default(string), string emailAddress = default(string), string internalNote = default(string), string externalNote = default(string), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>))
        {
            // Values are stored exactly as given with no checks; Validate must be called to
            // enforce the required name and the length limits.
            this.Name = name;
            this.Address = address;
            this.Url = url;
            this.EmailAddress = emailAddress;
            this.InternalNote = internalNote;
            this.ExternalNote = externalNote;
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
        /// Gets or sets internalNote
        /// </summary>
        [JsonProperty(PropertyName = "internalNote")]
        public string InternalNote { get; set; }

        /// <summary>
        /// Gets or sets externalNote
        /// </summary>
        [JsonProperty(PropertyName = "externalNote")]
        public string ExternalNote { get; set; }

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
            // Name is the only required field and is checked first, so a null name is reported
            // before any problem in Address, Url or the notes.
            if (this.Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            // A nested Address is checked by its own Validate, and any exception it throws passes
            // straight out of this method.
            if (this.Address != null)
            {
                this.Address.Validate();
            }
            // Url may be null; when set it is capped at 2048 characters, so a 2049-character value
            // throws MaxLength with limit 2048.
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
            if (this.InternalNote != null)
            {
                // Both notes share a 256-character cap; a 257-character InternalNote throws before
                // ExternalNote is looked at.
                if (this.InternalNote.Length > 256)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "InternalNote", 256);
                }
                if (this.InternalNote.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "InternalNote", 0);
                }
            }
            if (this.ExternalNote != null)
            {
                if (this.ExternalNote.Length > 256)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ExternalNote", 256);
                }
                if (this.ExternalNote.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ExternalNote", 0);
                }
            }
            // EmailAddress gets no check in this method, and a null PhoneNumbers list is skipped
            // entirely.
            if (this.PhoneNumbers != null)
            {
                foreach (var element in this.PhoneNumbers)
                {
                    // Null entries inside the list are skipped rather than rejected; the first
                    // entry whose Validate throws ends the loop, so later entries stay unchecked.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
