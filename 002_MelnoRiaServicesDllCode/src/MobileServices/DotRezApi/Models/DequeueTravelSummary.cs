using System;
using System.Linq;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An object containing a speific queue, its priority, process status, and
    /// notes you would like to add to the Travel Summary.
    /// </summary>
    public class DequeueTravelSummary
    {
        /// <summary>
        /// Initializes a new instance of the DequeueTravelSummary class.
        /// </summary>
        public DequeueTravelSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DequeueTravelSummary class.
        /// </summary>
        /// <param name="summary">The travel summary holding bookings, information, passengers and products.</param>
        /// <param name="travelQueueKey">The key identifying the travel summary to be dequeued.</param>
        /// <param name="information">The market information of the travel
        /// summary by the key identifying the individual language and culture,
        /// additional notification information related to when a summary gets
        /// removed from that particular queue. </param>
        /// <param name="processStatus">The new status of the travel summary
        /// upon dequeue.</param>
        /// <param name="notes">The notes of the travel summary.</param>
        /// <param name="processState">The process state of the travel
        /// summary.</param>
        /// <param name="priorityCode">The priority for the travel
        /// summary.</param>
        /// <param name="inProgress">An indicator on whether the travel summary
        /// is in progress or not.</param>
        /// <param name="priorityDate">The date the travel summary was assigned
        /// a priority.</param>
        /// <param name="statusReset">The status reset date.</param>
        public DequeueTravelSummary(MarketInformation information, TravelSummary summary = default(TravelSummary), string travelQueueKey = default(string), string processStatus = default(string), string notes = default(string), string processState = default(string), string priorityCode = default(string), bool? inProgress = default(bool?), System.DateTime? priorityDate = default(System.DateTime?), System.DateTime? statusReset = default(System.DateTime?))
        {
            // Information is the only constructor argument without a default, matching the null
            // check in Validate; the other fields may be left unset.
            Summary = summary;
            TravelQueueKey = travelQueueKey;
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
        /// Gets or sets the travel summary holding bookings, information,
        /// passengers and products.
        /// </summary>
        [JsonProperty(PropertyName = "summary")]
        public TravelSummary Summary { get; set; }

        /// <summary>
        /// Gets or sets the key identifying the travel summary to be dequeued.
        /// </summary>
        [JsonProperty(PropertyName = "travelQueueKey")]
        public string TravelQueueKey { get; set; }

        /// <summary>
        /// Gets or sets the market information of the travel summary by the key
        /// identifying the individual language and culture, additional
        /// notification information related to when a summary gets removed from
        /// that particular queue.
        /// </summary>
        [JsonProperty(PropertyName = "information")]
        public MarketInformation Information { get; set; }

        /// <summary>
        /// Gets or sets the new status of the travel summary upon dequeue.
        /// </summary>
        [JsonProperty(PropertyName = "processStatus")]
        public string ProcessStatus { get; set; }

        /// <summary>
        /// Gets or sets the notes of the travel summary.
        /// </summary>
        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets the process state of the travel summary.
        /// </summary>
        [JsonProperty(PropertyName = "processState")]
        public string ProcessState { get; set; }

        /// <summary>
        /// Gets or sets the priority for the travel summary.
        /// </summary>
        [JsonProperty(PropertyName = "priorityCode")]
        public string PriorityCode { get; set; }

        /// <summary>
        /// Gets or sets an indicator on whether the travel summary is in
        /// progress or not.
        /// </summary>
        [JsonProperty(PropertyName = "inProgress")]
        public bool? InProgress { get; set; }

        /// <summary>
        /// Gets or sets the date the travel summary was assigned a priority.
        /// </summary>
        [JsonProperty(PropertyName = "priorityDate")]
        public System.DateTime? PriorityDate { get; set; }

        /// <summary>
        /// Gets or sets the status reset date.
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
            // Information is required, so this check runs before any nested validation and a
            // missing value fails with its own CannotBeNull error.
            if (Information == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Information");
            }
            // Summary is optional, so it is validated only when present; any failure inside it
            // surfaces as that model's ValidationException.
            if (Summary != null)
            {
                Summary.Validate();
            }
            // This is always true after the earlier throw, so the nested market information is
            // always validated here.
            if (Information != null)
            {
                Information.Validate();
            }
            // The pattern is anchored at both ends with a single character class, so only one
            // letter, digit or space passes: "A" or "7" passes, "AB" throws. A null PriorityCode
            // skips the check.
            if (PriorityCode != null && !System.Text.RegularExpressions.Regex.IsMatch(PriorityCode, "^[a-zA-Z0-9\\ ]$"))
            {
                throw new ValidationException(ValidationRules.Pattern, "PriorityCode", "^[a-zA-Z0-9\\ ]$");
            }
        }
    }
}
