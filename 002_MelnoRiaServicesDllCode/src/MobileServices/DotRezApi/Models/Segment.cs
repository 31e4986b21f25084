/*
 * Holds one segment of a booking for JSON exchange, with each property mapped to a camelCase key
 * by its JsonProperty attribute, and checks it with Validate. The nested objects (designator,
 * identifiers, passenger segment, fares and legs) have their own Validate methods, and this
 * Validate calls each of them in turn, so one call checks the whole tree below the segment. The
 * only rule kept on the segment itself is a length limit on PriorityCode.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Object contains operating / marketing carrier combination for a city pair
    /// </summary>
    public class Segment
    {
        /// <summary>
        /// Initializes a new instance of the Segment class.
        /// </summary>
        public Segment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Segment class.
        /// </summary>
        public Segment(bool? isStandby = default(bool?), bool? isConfirming = default(bool?), bool? isBlocked = default(bool?), bool? isHosted = default(bool?), bool? isChangeOfGauge = default(bool?), TransportationDesignator designator = default(TransportationDesignator), System.Collections.Generic.IList<Fare> fares = default(System.Collections.Generic.IList<Fare>), string segmentKey = default(string), TransportationIdentifier identifier = default(TransportationIdentifier), SegmentPassengerSegment passengerSegment = default(SegmentPassengerSegment), string channelType = default(string), string cabinOfService = default(string), TransportationIdentifier externalIdentifier = default(TransportationIdentifier), string priorityCode = default(string), string changeReasonCode = default(string), string segmentType = default(string), System.DateTime? salesDate = default(System.DateTime?), bool? international = default(bool?), System.Collections.Generic.IList<Leg> legs = default(System.Collections.Generic.IList<Leg>))
        {
            // Each argument is copied straight into its property with no checks, so call Validate
            // afterwards to enforce the rules.
            IsStandby = isStandby;
            IsConfirming = isConfirming;
            IsBlocked = isBlocked;
            IsHosted = isHosted;
            IsChangeOfGauge = isChangeOfGauge;
            Designator = designator;
            Fares = fares;
            SegmentKey = segmentKey;
            Identifier = identifier;
            // The this qualifier makes plain that the property is meant, since a PassengerSegment
            // type also exists in this namespace.
            this.PassengerSegment = passengerSegment;
            ChannelType = channelType;
            CabinOfService = cabinOfService;
            ExternalIdentifier = externalIdentifier;
            PriorityCode = priorityCode;
            ChangeReasonCode = changeReasonCode;
            SegmentType = segmentType;
            SalesDate = salesDate;
            International = international;
            Legs = legs;
        }

        /// <summary>
        /// This and the next five properties have private setters, so outside the class they can be
        /// assigned only through this constructor or by Json.NET, which the JsonProperty attribute
        /// lets use the private setter; the properties after them stay settable by callers.
        /// </summary>
        [JsonProperty(PropertyName = "isStandby")]
        public bool? IsStandby { get; private set; }

        [JsonProperty(PropertyName = "isConfirming")]
        public bool? IsConfirming { get; private set; }

        [JsonProperty(PropertyName = "isBlocked")]
        public bool? IsBlocked { get; private set; }

        [JsonProperty(PropertyName = "isHosted")]
        public bool? IsHosted { get; private set; }

        [JsonProperty(PropertyName = "isChangeOfGauge")]
        public bool? IsChangeOfGauge { get; private set; }

        [JsonProperty(PropertyName = "designator")]
        public TransportationDesignator Designator { get; private set; }

        [JsonProperty(PropertyName = "fares")]
        public System.Collections.Generic.IList<Fare> Fares { get; set; }

        [JsonProperty(PropertyName = "segmentKey")]
        public string SegmentKey { get; set; }

        [JsonProperty(PropertyName = "identifier")]
        public TransportationIdentifier Identifier { get; set; }

        [JsonProperty(PropertyName = "passengerSegment")]
        public SegmentPassengerSegment PassengerSegment { get; set; }

        [JsonProperty(PropertyName = "channelType")]
        public string ChannelType { get; set; }

        [JsonProperty(PropertyName = "cabinOfService")]
        public string CabinOfService { get; set; }

        [JsonProperty(PropertyName = "externalIdentifier")]
        public TransportationIdentifier ExternalIdentifier { get; set; }

        [JsonProperty(PropertyName = "priorityCode")]
        public string PriorityCode { get; set; }

        [JsonProperty(PropertyName = "changeReasonCode")]
        public string ChangeReasonCode { get; set; }

        [JsonProperty(PropertyName = "segmentType")]
        public string SegmentType { get; set; }

        [JsonProperty(PropertyName = "salesDate")]
        public System.DateTime? SalesDate { get; set; }

        [JsonProperty(PropertyName = "international")]
        public bool? International { get; set; }

        [JsonProperty(PropertyName = "legs")]
        public System.Collections.Generic.IList<Leg> Legs { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Checks run in this order and stop at the first ValidationException, so a failure in
            // the designator hides any later problem in fares, identifiers or legs. A null member
            // is skipped rather than reported, because none of these members is required here.
            if (Designator != null)
            {
                Designator.Validate();
            }
            if (Fares != null)
            {
                // Each non-null fare validates itself, null entries in the list are passed over,
                // and an empty list passes.
                foreach (var element in Fares)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Identifier != null)
            {
                Identifier.Validate();
            }
            // Validating the wrapper passes the check on to its Asterisk value when that value is
            // set.
            if (this.PassengerSegment != null)
            {
                this.PassengerSegment.Validate();
            }
            if (ExternalIdentifier != null)
            {
                ExternalIdentifier.Validate();
            }
            // A null or empty PriorityCode passes, and so do "A" and "AB", while "ABC" has length
            // 3 > 2 and throws MaxLength for PriorityCode with limit 2.
            if (PriorityCode != null)
            {
                if (PriorityCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PriorityCode", 2);
                }
                if (PriorityCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PriorityCode", 0);
                }
            }
            if (Legs != null)
            {
                // Legs are handled the same way as fares: each non-null leg validates itself in
                // list order, and the first failure ends the check.
                foreach (var element1 in Legs)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }
}
