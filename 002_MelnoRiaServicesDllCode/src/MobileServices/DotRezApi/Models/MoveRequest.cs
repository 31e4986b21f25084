namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Linq;

    /// <summary>
    /// Move request.
    /// </summary>
    public partial class MoveRequest
    {
        /// <summary>
        /// Initializes a new instance of the MoveRequest class.
        /// </summary>
        public MoveRequest()
        {
          // The three journey and fare keys start null, and Validate rejects them until they are
          // set.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MoveRequest class.
        /// </summary>
        public MoveRequest(string fromJourneyKey, string journeyKey, string fareKey, string moveType = default(string), bool? keepWaitListStatus = default(bool?), bool? ignoreClosedFlightStatus = default(bool?), string ignoreLiftStatus = default(string), bool? changeStatus = default(bool?), bool? oversell = default(bool?), int? boardingSequenceOffset = default(int?), string moveSsrOption = default(string))
        {
            // The keys are stored unchecked. Only Validate enforces that they are present.
            FromJourneyKey = fromJourneyKey;
            JourneyKey = journeyKey;
            FareKey = fareKey;
            MoveType = moveType;
            KeepWaitListStatus = keepWaitListStatus;
            IgnoreClosedFlightStatus = ignoreClosedFlightStatus;
            IgnoreLiftStatus = ignoreLiftStatus;
            ChangeStatus = changeStatus;
            Oversell = oversell;
            // The offset is added to the old boarding sequence. For example, an old sequence of 8
            // with an offset of 10 becomes 18.
            BoardingSequenceOffset = boardingSequenceOffset;
            MoveSsrOption = moveSsrOption;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets is from journey identifying using market and flight condensed
        /// key.
        /// </summary>
        [JsonProperty(PropertyName = "fromJourneyKey")]
        public string FromJourneyKey { get; set; }

        /// <summary>
        /// Gets or sets is to journey identifying using market and flight condensed
        /// key.
        /// </summary>
        [JsonProperty(PropertyName = "journeyKey")]
        public string JourneyKey { get; set; }

        /// <summary>
        /// Gets or sets fare identifier.
        /// </summary>
        [JsonProperty(PropertyName = "fareKey")]
        public string FareKey { get; set; }

        /// <summary>
        /// Gets or sets move type - None(don't move), Next(later journeys)
        /// Prev(earlier journeys) and NextSameDay (Same day as from journey).
        /// </summary>
        [JsonProperty(PropertyName = "moveType")]
        public string MoveType { get; set; }

        /// <summary>
        /// Gets or sets when a booking is confirmed with waitlisted journeys, the confirmed
        /// journeys are fulfilled first leaving previously waitlisted journeys
        /// WaitListed until space becomes available. This attribute will keep the
        /// journey's status from automatically becoming Sold when transitioning from WL
        /// to Sold.
        /// </summary>
        [JsonProperty(PropertyName = "keepWaitListStatus")]
        public bool? KeepWaitListStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if want to ignore closed flight check for move.
        /// </summary>
        [JsonProperty(PropertyName = "ignoreClosedFlightStatus")]
        public bool? IgnoreClosedFlightStatus { get; set; }

        /// <summary>
        /// Gets or sets actions from service to host for processing out-of-window
        /// moves. For more information, see SellManager lift options constants.
        /// </summary>
        [JsonProperty(PropertyName = "ignoreLiftStatus")]
        public string IgnoreLiftStatus { get; set; }

        /// <summary>
        /// Gets or sets a value to change sold status.
        /// </summary>
        [JsonProperty(PropertyName = "changeStatus")]
        public bool? ChangeStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if want to ignore seat inventory.
        /// </summary>
        [JsonProperty(PropertyName = "oversell")]
        public bool? Oversell { get; set; }

        /// <summary>
        /// Gets or sets adjust the numbers of boarding sequence for an old boarding sequence number.
        /// e.g. for old sequence "8" if this value is 10 then new sequence would be "18".
        /// </summary>
        [JsonProperty(PropertyName = "boardingSequenceOffset")]
        public int? BoardingSequenceOffset { get; set; }

        /// <summary>
        /// Gets or sets setting it to NONE will delete any SSRs not associated to
        /// passenger.
        /// </summary>
        [JsonProperty(PropertyName = "moveSsrOption")]
        public string MoveSsrOption { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only the three keys are required, and they are checked in the order from-journey,
            // journey, fare. Every option flag may stay null.
            if (FromJourneyKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "FromJourneyKey");
            }
            if (JourneyKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "JourneyKey");
            }
            if (FareKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "FareKey");
            }
        }
    }
}
