namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a regular expression policy configuration.
    /// </summary>
    public partial class RegularExpressionPolicy
    {
        /// <summary>
        /// Initializes a new instance of the RegularExpressionPolicy class.
        /// </summary>
        public RegularExpressionPolicy()
        {
          // This default constructor leaves Policy null, which fails Validate until a policy is
          // set.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the RegularExpressionPolicy class.
        /// </summary>
        /// <param name="policy">Text of the regular expression</param>
        public RegularExpressionPolicy(string policy, string description = null)
        {
            // The policy text is stored as given and never compiled or checked as a regular
            // expression here.
            Policy = policy;
            Description = description;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets text of the regular expression
        /// </summary>
        [JsonProperty(PropertyName = "policy")]
        public string Policy { get; set; }

        /// <summary>
        /// Gets or sets friendly description for the regular expression item,
        /// which can be used as an error message.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Policy is required and rejected when null, but an empty string is accepted.
            if (Policy == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Policy");
            }
            if (Policy != null)
            {
                // Policy allows up to 128 characters and Description up to 256; a value of exactly
                // the limit passes.
                if (Policy.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Policy", 128);
                }
                if (Policy.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Policy", 0);
                }
            }
            if (Description != null)
            {
                if (Description.Length > 256)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Description", 256);
                }
                if (Description.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Description", 0);
                }
            }
        }
    }
}
