namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Represents a booking comment to be parsed.
    /// </summary>
    public partial class BookingCommentRequest
    {
        /// <summary>
        /// Initializes a new instance of the BookingCommentRequest class.
        /// </summary>
        public BookingCommentRequest()
        {
            // Comments stays null with this constructor, so Validate will throw until a list is
            // assigned.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookingCommentRequest class.
        /// </summary>
        public BookingCommentRequest(string type = default(string), string text = default(string), DateTime? createdDate = default(DateTime?))
        {
            // Type has no check in Validate, so a value outside the values listed in the property
            // comment is sent unchanged.
            Type = type;
            Text = text;
            CreatedDate = createdDate;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets type of comment, Desired values for comment type are Seat,
        /// Security, Understanding or Service.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets a maximum of 1024 char for text.
        /// </summary>
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the comment's creation date.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (Text != null)
            {
                // The same 1024-character limit as BookingComment applies; 1025 characters throws
                // MaxLength.
                if (Text.Length > 1024)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Text", 1024);
                }
                if (Text.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Text", 0);
                }
            }
        }
    }
}
