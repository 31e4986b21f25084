namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AddressType class
    /// </summary>
    public partial class AddressType
    {
        public AddressType() { }
        /// <summary>
        /// AddressTypeCode has no default because Validate rejects a null value.
        /// </summary>
        public AddressType(string addressTypeCode, string name = default(string), bool? inActive = default(bool?))
        {
            AddressTypeCode = addressTypeCode;
            Name = name;
            InActive = inActive;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the AddressTypeCode value.
        /// </summary>
        [JsonProperty(PropertyName = "addressTypeCode")]
        public string AddressTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the Name value.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the InActive value.
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
            if (AddressTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "AddressTypeCode");
            }
            // Name may be null or empty; only lengths over 64 are rejected, and the minimum-length
            // check can never fire because a length is never negative.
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
        }
    }
}
