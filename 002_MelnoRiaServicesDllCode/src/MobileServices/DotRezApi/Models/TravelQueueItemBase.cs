using System;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The base structure of data describing travel agency travel queue item
    /// information.
    /// </summary>
    public class TravelQueueItemBase
    {
        /// <summary>
        /// Initializes a new instance of the TravelQueueItemBase class.
        /// </summary>
        public TravelQueueItemBase()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TravelQueueItemBase class.
        /// </summary>
        public TravelQueueItemBase(MarketInformation information, string processStatus = default(string), string notes = default(string), string processState = default(string), string priorityCode = default(string), bool? inProgress = default(bool?), System.DateTime? priorityDate = default(System.DateTime?), System.DateTime? statusReset = default(System.DateTime?))
            : this()
        {
            // Information is required by the constructor signature; the other fields default to
            // null.
            Information = information;
            ProcessStatus = processStatus;
            Notes = notes;
            ProcessState = processState;
            PriorityCode = priorityCode;
            InProgress = inProgress;
            PriorityDate = priorityDate;
            StatusReset = statusReset;
        }

        /// <summary>
        /// Gets or sets hold information
        /// </summary>
        [JsonProperty(PropertyName = "information")]
        public MarketInformation Information { get; set; }

        /// <summary>
        /// Gets or sets TQE item process status code
        /// </summary>
        [JsonProperty(PropertyName = "processStatus")]
        public string ProcessStatus { get; set; }

        /// <summary>
        /// Gets or sets notes
        /// </summary>
        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets process state code
        /// </summary>
        [JsonProperty(PropertyName = "processState")]
        public string ProcessState { get; set; }

        /// <summary>
        /// Gets or sets priority code
        /// </summary>
        [JsonProperty(PropertyName = "priorityCode")]
        public string PriorityCode { get; set; }

        /// <summary>
        /// Gets or sets in progress indicator
        /// </summary>
        [JsonProperty(PropertyName = "inProgress")]
        public bool? InProgress { get; set; }

        /// <summary>
        /// Gets or sets priority date
        /// </summary>
        [JsonProperty(PropertyName = "priorityDate")]
        public System.DateTime? PriorityDate { get; set; }

        /// <summary>
        /// Gets or sets status reset date
        /// </summary>
        [JsonProperty(PropertyName = "statusReset")]
        public System.DateTime? StatusReset { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Missing information throws before any other check, so the priority code is not
            // examined in that case.
            if (Information == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Information");
            }
            if (Information != null)
            {
                // Nested market information rules are applied before the priority code check.
                Information.Validate();
            }
            if (PriorityCode != null)
            {
                // The pattern anchors a single character: the code must be exactly one letter,
                // digit or space, e.g. "A" or " " passes but "AB" or "" throws Pattern.
                if (!Regex.IsMatch(PriorityCode, "^[a-zA-Z0-9\\ ]$"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "PriorityCode", "^[a-zA-Z0-9\\ ]$");
                }
            }
        }
    }
}
