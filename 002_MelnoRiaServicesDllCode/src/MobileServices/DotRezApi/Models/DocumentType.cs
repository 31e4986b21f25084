using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The document type to be created or updated.
    /// </summary>
    public class DocumentType
    {
        /// <summary>
        /// Initializes a new instance of the DocumentType class.
        /// </summary>
        public DocumentType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DocumentType class.
        /// </summary>
        /// <param name="documentTypeCode">The unique indentifying key for the
        /// document type.</param>
        /// <param name="name">The name of the document type.</param>
        /// <param name="group">The group of the document type.</param>
        /// <param name="isExpirationDateRequired">Boolean indicating whether
        /// the expiration date for the document type is required.</param>
        /// <param name="inActive">Boolean indicating whether the document type
        /// is Inactive or not.</param>
        public DocumentType(string documentTypeCode, string name = default(string), string group = default(string), bool? isExpirationDateRequired = default(bool?), bool? inActive = default(bool?))
        {
            // DocumentTypeCode has no default in this constructor, yet null can still be passed;
            // Validate is where a missing code is rejected.
            DocumentTypeCode = documentTypeCode;
            Name = name;
            Group = group;
            IsExpirationDateRequired = isExpirationDateRequired;
            InActive = inActive;
        }

        /// <summary>
        /// Gets or sets the unique indentifying key for the document type.
        /// </summary>
        [JsonProperty(PropertyName = "documentTypeCode")]
        public string DocumentTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the document type.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the group of the document type.
        /// </summary>
        [JsonProperty(PropertyName = "group")]
        public string Group { get; set; }

        /// <summary>
        /// Gets or sets boolean indicating whether the expiration date for the
        /// document type is required.
        /// </summary>
        [JsonProperty(PropertyName = "isExpirationDateRequired")]
        public bool? IsExpirationDateRequired { get; set; }

        /// <summary>
        /// Gets or sets boolean indicating whether the document type is
        /// Inactive or not.
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // This is the only rule enforced for this type: Name, Group and the flags may all be
            // null.
            if (DocumentTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DocumentTypeCode");
            }
        }
    }
}
