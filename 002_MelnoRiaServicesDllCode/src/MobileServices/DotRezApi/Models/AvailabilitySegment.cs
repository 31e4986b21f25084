/*
 * Holds one flight segment as availability data, with its designator, keys, identifiers, cabin,
 * change reason, segment type, international flag and the legs that make it up. Nothing here is
 * required: Validate only forwards to the designator, the two transportation identifiers and each
 * non-null leg when they are present, so a segment with every member null passes. The first four
 * flags and the designator have private setters, so code outside the class can give them values
 * only through the constructor or JSON deserialization.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class AvailabilitySegment
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilitySegment class.
        /// </summary>
        public AvailabilitySegment() { }
    
        /// <summary>
        /// Initializes a new instance of the AvailabilitySegment class.
        /// </summary>
        public AvailabilitySegment(bool? isBlocked = default(bool?), bool? isHosted = default(bool?), bool? isChangeOfGauge = default(bool?), TransportationDesignator designator = default(TransportationDesignator), string segmentKey = default(string), TransportationIdentifier identifier = default(TransportationIdentifier), string cabinOfService = default(string), TransportationIdentifier externalIdentifier = default(TransportationIdentifier), string changeReasonCode = default(string), string segmentType = default(string), bool? international = default(bool?), System.Collections.Generic.IList<Leg> legs = default(System.Collections.Generic.IList<Leg>))
        {
            // All twelve parameters are optional, and any left out stay null in the object.
            IsBlocked = isBlocked;
            IsHosted = isHosted;
            IsChangeOfGauge = isChangeOfGauge;
            Designator = designator;
            SegmentKey = segmentKey;
            Identifier = identifier;
            CabinOfService = cabinOfService;
            ExternalIdentifier = externalIdentifier;
            ChangeReasonCode = changeReasonCode;
            SegmentType = segmentType;
            International = international;
            Legs = legs;
        }
    
        /// <summary>
        /// Private setter: Json.NET still fills this from the isBlocked key, because the
        /// JsonProperty attribute lets it use non-public setters, but other classes cannot change
        /// it after construction.
        /// </summary>
        [JsonProperty(PropertyName = "isBlocked")]
        public bool? IsBlocked { get; private set; }
        
        /// <summary>
        /// Gets or sets a true if the segment is hosted. Otherwise, false to
        /// indicate the segment is posted.
        /// </summary>
        [JsonProperty(PropertyName = "isHosted")]
        public bool? IsHosted { get; private set; }
        
        [JsonProperty(PropertyName = "isChangeOfGauge")]
        public bool? IsChangeOfGauge { get; private set; }
        
        [JsonProperty(PropertyName = "designator")]
        public TransportationDesignator Designator { get; private set; }
        
        [JsonProperty(PropertyName = "segmentKey")]
        public string SegmentKey { get; set; }
        
        [JsonProperty(PropertyName = "identifier")]
        public TransportationIdentifier Identifier { get; set; }
        
        [JsonProperty(PropertyName = "cabinOfService")]
        public string CabinOfService { get; set; }
        
        [JsonProperty(PropertyName = "externalIdentifier")]
        public TransportationIdentifier ExternalIdentifier { get; set; }
        
        [JsonProperty(PropertyName = "changeReasonCode")]
        public string ChangeReasonCode { get; set; }
        
        [JsonProperty(PropertyName = "segmentType")]
        public string SegmentType { get; set; }
        
        [JsonProperty(PropertyName = "international")]
        public bool? International { get; set; }
        
        /// <summary>
        /// Legs is the only collection in the segment; Validate walks it in list order and stops at
        /// the first leg that throws.
        /// </summary>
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
            // Each nested object is validated only when set, in the order designator, identifier,
            // external identifier, legs, and the first ValidationException ends the check.
            if (Designator != null)
            {
                Designator.Validate();
            }
            if (Identifier != null)
            {
                Identifier.Validate();
            }
            if (ExternalIdentifier != null)
            {
                ExternalIdentifier.Validate();
            }
            if (Legs != null)
            {
                foreach (var element in Legs)
                {
                    // A null leg is skipped, so a list such as [leg, null] is accepted as long as
                    // the one real leg is valid.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
