/*
 * Records one entry of a booking's queue history: the queue code, type and action, notes, who
 * authorized and created it, priority and created dates, related passenger and segment keys, a
 * watch-list id and the point of sale. Values are set by the all-optional constructor, or by
 * assigning properties after the parameterless constructor, as Json.NET does when reading JSON.
 * Validate checks nothing on this object itself; it only calls Validate on the nested PointOfSale
 * when one is present.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingQueueHistory
    {
        /// <summary>
        /// Initializes a new instance of the BookingQueueHistory class.
        /// </summary>
        public BookingQueueHistory()
        {
            // Leaves all sixteen properties null and skips CustomInit.
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingQueueHistory class.
        /// </summary>
        public BookingQueueHistory(string alternatePassengerKey = default(string), long? historyId = default(long?), string historyEvent = default(string), string queueCode = default(string), string note = default(string), string dequeueNote = default(string), string authorizedBy = default(string), System.DateTime? priorityDate = default(System.DateTime?), string queueAction = default(string), string domainCode = default(string), string createdByUserKey = default(string), System.DateTime? createdDate = default(System.DateTime?), string queueType = default(string), PointOfSale pointOfSale = default(PointOfSale), string segmentKey = default(string), long? watchListId = default(long?))
        {
            // Every parameter is optional. A call with no arguments binds to the parameterless
            // constructor, so this body runs only when at least one argument is given.
            AlternatePassengerKey = alternatePassengerKey;
            HistoryId = historyId;
            HistoryEvent = historyEvent;
            QueueCode = queueCode;
            Note = note;
            DequeueNote = dequeueNote;
            AuthorizedBy = authorizedBy;
            PriorityDate = priorityDate;
            QueueAction = queueAction;
            DomainCode = domainCode;
            CreatedByUserKey = createdByUserKey;
            CreatedDate = createdDate;
            QueueType = queueType;
            PointOfSale = pointOfSale;
            SegmentKey = segmentKey;
            WatchListId = watchListId;
            // CustomInit runs after all sixteen assignments and can override them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        [JsonProperty(PropertyName = "alternatePassengerKey")]
        public string AlternatePassengerKey { get; set; }

        /// <summary>
        /// HistoryId and WatchListId are long?; null means no id was supplied, which is distinct
        /// from 0.
        /// </summary>
        [JsonProperty(PropertyName = "historyId")]
        public long? HistoryId { get; set; }

        [JsonProperty(PropertyName = "historyEvent")]
        public string HistoryEvent { get; set; }

        [JsonProperty(PropertyName = "queueCode")]
        public string QueueCode { get; set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        [JsonProperty(PropertyName = "dequeueNote")]
        public string DequeueNote { get; set; }

        [JsonProperty(PropertyName = "authorizedBy")]
        public string AuthorizedBy { get; set; }

        /// <summary>
        /// Both dates are DateTime?. Json.NET fills them from the payload's date values, and null
        /// means none was sent.
        /// </summary>
        [JsonProperty(PropertyName = "priorityDate")]
        public System.DateTime? PriorityDate { get; set; }

        [JsonProperty(PropertyName = "queueAction")]
        public string QueueAction { get; set; }

        /// <summary>
        /// This DomainCode has no length check, unlike the five-character limit on
        /// BookingPointOfSale.DomainCode.
        /// </summary>
        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }

        [JsonProperty(PropertyName = "createdByUserKey")]
        public string CreatedByUserKey { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "queueType")]
        public string QueueType { get; set; }

        /// <summary>
        /// The property is typed as PointOfSale, not BookingPointOfSale, so Validate applies the
        /// rules of that type.
        /// </summary>
        [JsonProperty(PropertyName = "pointOfSale")]
        public PointOfSale PointOfSale { get; set; }

        [JsonProperty(PropertyName = "segmentKey")]
        public string SegmentKey { get; set; }

        [JsonProperty(PropertyName = "watchListId")]
        public long? WatchListId { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null PointOfSale passes. Otherwise any ValidationException from its Validate
            // reaches the caller unchanged, since nothing here catches it.
            if (PointOfSale != null)
            {
                PointOfSale.Validate();
            }
        }
    }
}
