using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Travel queue item data needed to add an item to a queue
    /// </summary>
    public class TravelQueueItemRequest
    {
        /// <summary>
        /// Initializes a new instance of the TravelQueueItemRequest class.
        /// </summary>
        public TravelQueueItemRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TravelQueueItemRequest class.
        /// </summary>
        public TravelQueueItemRequest(TravelQueueItemBase item, TravelQueueRequest queue, string queueEventCode = default(string), string timeEventCode = default(string))
            : this()
        {
            // Item and queue are both required; the event codes are optional and never checked.
            Item = item;
            Queue = queue;
            QueueEventCode = queueEventCode;
            TimeEventCode = timeEventCode;
        }

        /// <summary>
        /// Gets or sets item data
        /// </summary>
        [JsonProperty(PropertyName = "item")]
        public TravelQueueItemBase Item { get; set; }

        /// <summary>
        /// Gets or sets queue for the travel queue item
        /// </summary>
        [JsonProperty(PropertyName = "queue")]
        public TravelQueueRequest Queue { get; set; }

        /// <summary>
        /// Gets or sets queue event code
        /// </summary>
        [JsonProperty(PropertyName = "queueEventCode")]
        public string QueueEventCode { get; set; }

        /// <summary>
        /// Gets or sets time event code
        /// </summary>
        [JsonProperty(PropertyName = "timeEventCode")]
        public string TimeEventCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Item is checked before Queue, so when both are null only the Item error is reported.
            if (Item == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Item");
            }
            if (Queue == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Queue");
            }
            if (Item != null)
            {
                // Validation cascades: the item's information and priority code, then the queue's
                // code, are checked in that order.
                Item.Validate();
            }
            if (Queue != null)
            {
                Queue.Validate();
            }
        }
    }
}
