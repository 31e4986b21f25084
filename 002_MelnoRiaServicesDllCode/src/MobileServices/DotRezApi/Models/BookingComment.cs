namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Represents a booking's comment.
    /// </summary>
    public partial class BookingComment
    {
        /// <summary>
        /// Initializes a new instance of the BookingComment class.
        /// </summary>
        public BookingComment()
        {
            // The point of sale and text stay null unless they are set, and null passes
            // validation.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookingComment class.
        /// </summary>
        public BookingComment(string type = default(string), PointOfSale pointOfSale = default(PointOfSale), string text = default(string), DateTime? createdDate = default(DateTime?))
        {
            // Type has no check in Validate, so any string, including null, is accepted.
            Type = type;
            PointOfSale = pointOfSale;
            Text = text;
            CreatedDate = createdDate;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets type of comment.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the point of sale.
        /// </summary>
        [JsonProperty(PropertyName = "pointOfSale")]
        public PointOfSale PointOfSale { get; set; }

        /// <summary>
        /// Gets or sets the comment text.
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
            // PointOfSale is validated before the text, so an invalid point of sale throws even
            // when the text is within its limit.
            if (PointOfSale != null)
            {
                PointOfSale.Validate();
            }
            if (Text != null)
            {
                // Text may be up to 1024 characters; 1024 passes and 1025 throws. The limit counts
                // UTF-16 code units, not visible characters.
                if (Text.Length > 1024)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Text", 1024);
                }
                // String.Length is never negative, so this MinLength check never throws.
                if (Text.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Text", 0);
                }
            }
        }
    }
}
