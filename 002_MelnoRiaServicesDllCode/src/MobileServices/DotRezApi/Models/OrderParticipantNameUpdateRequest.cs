/*
 * Carries a participant's new first, middle and last name and title as a camel-case JSON body.
 * Validate requires First and Last to be non-null. It limits First, Middle and Last to 32
 * characters and Title to 6, throwing ValidationException at the first rule broken.
 * OrderParticipantUpdateRequest runs this Validate on its Name property.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class OrderParticipantNameUpdateRequest
    {
        public OrderParticipantNameUpdateRequest()
        {
        }

        /// <summary>
        /// first and last have no defaults, and they are the two members Validate requires. middle
        /// and title default to null, which Validate accepts.
        /// </summary>
        public OrderParticipantNameUpdateRequest(string first, string last, string middle = default(string), string title = default(string))
        {
            First = first;
            Middle = middle;
            Last = last;
            Title = title;
        }

        [JsonProperty(PropertyName = "first")]
        public string First { get; set; }

        [JsonProperty(PropertyName = "middle")]
        public string Middle { get; set; }

        [JsonProperty(PropertyName = "last")]
        public string Last { get; set; }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        public virtual void Validate()
        {
            // Both null checks run before any length check, so a request missing both names
            // reports only First.
            if (First == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "First");
            }
            if (Last == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Last");
            }
            if (First != null)
            {
                // The limit is inclusive: 32 characters pass and 33 throw MaxLength with 32.
                // Length counts UTF-16 code units, so each character outside the Basic
                // Multilingual Plane uses two.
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
                // Middle is optional: null skips the check, and when set it has the same
                // 32-character cap as First.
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
            if (Title != null)
            {
                // Title has a tighter cap: a 6-character title passes, and a 7-character one
                // throws MaxLength with 6.
                if (Title.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Title", 6);
                }
                if (Title.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Title", 0);
                }
            }
        }
    }
}
