namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Class that represents a person's name.
    /// </summary>
    public partial class Name
    {
        /// <summary>
        /// Initializes a new instance of the Name class.
        /// </summary>
        public Name()
        {
          // First and Last start null and must be set before Validate will pass.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Name class.
        /// </summary>
        /// <param name="first">Max length = 32</param>
        /// <param name="middle">Max length = 32</param>
        /// <param name="last">Max length = 32</param>
        /// <param name="title">Max length = 6</param>
        /// <param name="suffix">Max length = 6</param>
        public Name(string first, string last, string middle = default(string), string title = default(string), string suffix = default(string))
        {
            // The two required name parts come first in the signature. Middle, title and suffix
            // are optional.
            First = first;
            Middle = middle;
            Last = last;
            Title = title;
            Suffix = suffix;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets contains first and middle names (if any).
        /// </summary>
        [JsonProperty(PropertyName = "first")]
        public string First { get; set; }

        /// <summary>
        /// Gets or sets middle name(s), if any.
        /// </summary>
        [JsonProperty(PropertyName = "middle")]
        public string Middle { get; set; }

        /// <summary>
        /// Gets or sets contains last name. Any suffixes should be provided in the
        /// suffix member.
        /// </summary>
        [JsonProperty(PropertyName = "last")]
        public string Last { get; set; }

        /// <summary>
        /// Gets or sets contains the name title.
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets contains name suffix.
        /// </summary>
        [JsonProperty(PropertyName = "suffix")]
        public string Suffix { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // First and Last are required, and a null in either throws before any length is
            // checked. An empty string passes.
            if (First == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "First");
            }
            if (Last == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Last");
            }
            // First, Middle and Last are each limited to thirty-two characters. For example, a
            // thirty-three-character last name throws MaxLength 32.
            if (First != null)
            {
                if (First.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "First", 32);
                }
                if (First.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "First", 0);
                }
            }
            if (Middle != null)
            {
                if (Middle.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Middle", 32);
                }
                if (Middle.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Middle", 0);
                }
            }
            if (Last != null)
            {
                if (Last.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Last", 32);
                }
                if (Last.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Last", 0);
                }
            }
            // Title and suffix allow at most six characters each.
            if (Title != null)
            {
                if (Title.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Title", 6);
                }
                if (Title.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Title", 0);
                }
            }
            if (Suffix != null)
            {
                if (Suffix.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Suffix", 6);
                }
                if (Suffix.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Suffix", 0);
                }
            }
        }
    }
}
