namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Represents a booking's history.
    /// </summary>
    public partial class BookingHistory
    {
        /// <summary>
        /// Initializes a new instance of the BookingHistory class.
        /// </summary>
        public BookingHistory()
        {
            // HistoryCategory has a private setter, so it keeps its default unless it comes from
            // JSON or from the other constructor.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookingHistory class.
        /// </summary>
        public BookingHistory(string historyCategory = default(string), string details = default(string), string eventProperty = default(string), PointOfSale pointOfSale = default(PointOfSale), PointOfSale sourcePointOfSale = default(PointOfSale), string receivedBy = default(string), string receivedByReference = default(string), DateTime? createdDate = default(DateTime?))
        {
            // This constructor is the only way code can set HistoryCategory.
            HistoryCategory = historyCategory;
            Details = details;
            EventProperty = eventProperty;
            PointOfSale = pointOfSale;
            SourcePointOfSale = sourcePointOfSale;
            ReceivedBy = receivedBy;
            ReceivedByReference = receivedByReference;
            CreatedDate = createdDate;
            // CustomInit runs after all the assignments above.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets the history category.
        /// </summary>
        [JsonProperty(PropertyName = "historyCategory")]
        public string HistoryCategory { get; private set; }

        /// <summary>
        /// Gets or sets the history's details.
        /// </summary>
        [JsonProperty(PropertyName = "details")]
        public string Details { get; set; }

        /// <summary>
        /// Gets or sets the event.
        /// </summary>
        [JsonProperty(PropertyName = "event")]
        public string EventProperty { get; set; }

        /// <summary>
        /// Gets or sets the point of sale.
        /// </summary>
        [JsonProperty(PropertyName = "pointOfSale")]
        public PointOfSale PointOfSale { get; set; }

        /// <summary>
        /// Gets or sets the source point of sale.
        /// </summary>
        [JsonProperty(PropertyName = "sourcePointOfSale")]
        public PointOfSale SourcePointOfSale { get; set; }

        /// <summary>
        /// Gets or sets the 64 characters for identifying who received.
        /// </summary>
        [JsonProperty(PropertyName = "receivedBy")]
        public string ReceivedBy { get; set; }

        /// <summary>
        /// Gets or sets the 20 max chars for recieved by reference.
        /// </summary>
        [JsonProperty(PropertyName = "receivedByReference")]
        public string ReceivedByReference { get; set; }

        /// <summary>
        /// Gets or sets the history's creation date.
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
            // Both points of sale are validated before the string lengths, so an invalid point of
            // sale throws first.
            if (PointOfSale != null)
            {
                PointOfSale.Validate();
            }
            if (SourcePointOfSale != null)
            {
                SourcePointOfSale.Validate();
            }
            if (ReceivedBy != null)
            {
                // ReceivedBy may be up to 64 characters; for example 64 passes and 65 throws.
                if (ReceivedBy.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReceivedBy", 64);
                }
                // String.Length is never negative, so the MinLength checks in this method never
                // throw.
                if (ReceivedBy.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReceivedBy", 0);
                }
            }
            if (ReceivedByReference != null)
            {
                // ReceivedByReference may be up to 20 characters; for example 20 passes and 21
                // throws.
                if (ReceivedByReference.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReceivedByReference", 20);
                }
                if (ReceivedByReference.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReceivedByReference", 0);
                }
            }
        }
    }
}
