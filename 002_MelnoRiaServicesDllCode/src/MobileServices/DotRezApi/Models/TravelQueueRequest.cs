using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Travel queue information
    /// </summary>
    public class TravelQueueRequest
    {
        /// <summary>
        /// Initializes a new instance of the TravelQueueRequest class.
        /// </summary>
        public TravelQueueRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TravelQueueRequest class.
        /// </summary>
        /// <param name="travelQueueCode">Queue code</param>
        public TravelQueueRequest(string travelQueueCode, string subQueueCode = default(string))
            : this()
        {
            // Only the queue code is required; the subqueue code may be null.
            TravelQueueCode = travelQueueCode;
            SubQueueCode = subQueueCode;
        }

        /// <summary>
        /// Gets or sets queue code
        /// </summary>
        [JsonProperty(PropertyName = "travelQueueCode")]
        public string TravelQueueCode { get; set; }

        /// <summary>
        /// Gets or sets subqueue code
        /// </summary>
        [JsonProperty(PropertyName = "subQueueCode")]
        public string SubQueueCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The queue code is only checked for null; an empty string passes.
            if (TravelQueueCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "TravelQueueCode");
            }
        }
    }
}
