using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// TripDowngradeRequest
    /// </summary>
    public class TripDowngradeRequest
    {
        /// <summary>
        /// Initializes a new instance of the TripDowngradeRequest class.
        /// </summary>
        public TripDowngradeRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TripDowngradeRequest class.
        /// </summary>
        /// <param name="segmentKeys">List of segment keys to downgrade</param>
        public TripDowngradeRequest(IList<string> segmentKeys, string inventoryControl = default(string))
            : this()
        {
            // Segment keys are required but an empty list passes; entries themselves are not
            // checked.
            SegmentKeys = segmentKeys;
            InventoryControl = inventoryControl;
        }

        /// <summary>
        /// Gets or sets list of segment keys to downgrade
        /// </summary>
        [JsonProperty(PropertyName = "segmentKeys")]
        public IList<string> SegmentKeys { get; set; }

        /// <summary>
        /// Gets or sets inventory control
        /// </summary>
        [JsonProperty(PropertyName = "inventoryControl")]
        public string InventoryControl { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only a null list is rejected; the inventory control value is never checked.
            if (SegmentKeys == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "SegmentKeys");
            }
        }
    }
}
