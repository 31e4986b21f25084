namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a list of booking comments to be parsed.
    /// </summary>
    public partial class BookingCommentsRequest
    {
        /// <summary>
        /// Initializes a new instance of the BookingCommentsRequest class.
        /// </summary>
        public BookingCommentsRequest()
        {
            // The parameterless constructor leaves Comments null, and Validate rejects a null
            // list.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookingCommentsRequest class.
        /// </summary>
        public BookingCommentsRequest(IList<BookingCommentRequest> comments)
        {
            // comments is a required parameter but is not null-checked here; a null is rejected
            // only when Validate runs.
            Comments = comments;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets comments to be parsed.
        /// </summary>
        [JsonProperty(PropertyName = "comments")]
        public IList<BookingCommentRequest> Comments { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The list must not be null, but an empty list passes, and so does a list that
            // contains only null entries.
            if (Comments == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Comments");
            }
            if (Comments != null)
            {
                foreach (var element in Comments)
                {
                    // Null entries are skipped and are still sent in the serialized list.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
