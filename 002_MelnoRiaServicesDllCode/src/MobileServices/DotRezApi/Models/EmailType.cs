using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The emailType to be created or updated.
    /// </summary>
    public class EmailType
    {
        /// <summary>
        /// Initializes a new instance of the EmailType class.
        /// </summary>
        public EmailType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the EmailType class.
        /// </summary>
        /// <param name="emailTypeCode">The unique indentifying key for the
        /// emailType.</param>
        /// <param name="name">The name of the emailType.</param>
        /// <param name="inActive">Boolean indicating whether the emailType is
        /// Inactive or not.</param>
        /// <param name="dataSchema">The string of the data schema in valid
        /// json.</param>
        public EmailType(string emailTypeCode, string name = default(string), bool? inActive = default(bool?), string dataSchema = default(string))
        {
            // EmailTypeCode has no default, and Validate rejects it when null.
            EmailTypeCode = emailTypeCode;
            Name = name;
            InActive = inActive;
            DataSchema = dataSchema;
        }

        /// <summary>
        /// Gets or sets the unique indentifying key for the emailType.
        /// </summary>
        [JsonProperty(PropertyName = "emailTypeCode")]
        public string EmailTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the emailType.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets boolean indicating whether the emailType is Inactive or
        /// not.
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Gets or sets the string of the data schema in valid json.
        /// </summary>
        [JsonProperty(PropertyName = "dataSchema")]
        public string DataSchema { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The code is the only required field; a null value throws before Name or DataSchema
            // are looked at.
            if (EmailTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "EmailTypeCode");
            }
            // Name is optional and limited to 64 characters when present.
            if (Name != null)
            {
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
            // A string's length can never exceed int.MaxValue or fall below zero, so neither check
            // on DataSchema can fail; the schema text is not parsed here.
            if (DataSchema != null)
            {
                if (DataSchema.Length > int.MaxValue)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DataSchema", int.MaxValue);
                }
                if (DataSchema.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DataSchema", 0);
                }
            }
        }
    }
}
