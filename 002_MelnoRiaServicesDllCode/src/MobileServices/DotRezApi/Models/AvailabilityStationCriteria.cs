/*
 * Lists origin and destination station codes for an availability search, together with two
 * optional flags carrying the searchOriginMacs and searchDestinationMacs values. Validate only
 * requires both code lists to be non-null. It does not look at their entries, so an empty list, or
 * one holding null or oddly sized codes, passes.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class AvailabilityStationCriteria
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityStationCriteria class.
        /// </summary>
        public AvailabilityStationCriteria() { }
    
        /// <summary>
        /// Initializes a new instance of the AvailabilityStationCriteria class.
        /// </summary>
        public AvailabilityStationCriteria(System.Collections.Generic.IList<string> destinationStationCodes, System.Collections.Generic.IList<string> originStationCodes, bool? searchDestinationMacs = default(bool?), bool? searchOriginMacs = default(bool?))
        {
            // Both lists are stored as given; a null is accepted here and rejected only when
            // Validate runs.
            DestinationStationCodes = destinationStationCodes;
            OriginStationCodes = originStationCodes;
            SearchDestinationMacs = searchDestinationMacs;
            SearchOriginMacs = searchOriginMacs;
        }
    
        [JsonProperty(PropertyName = "destinationStationCodes")]
        public System.Collections.Generic.IList<string> DestinationStationCodes { get; set; }
        
        [JsonProperty(PropertyName = "originStationCodes")]
        public System.Collections.Generic.IList<string> OriginStationCodes { get; set; }
        
        /// <summary>
        /// Left null when not set, and Validate ignores both flags.
        /// </summary>
        [JsonProperty(PropertyName = "searchDestinationMacs")]
        public bool? SearchDestinationMacs { get; set; }
        
        [JsonProperty(PropertyName = "searchOriginMacs")]
        public bool? SearchOriginMacs { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // DestinationStationCodes is checked first, so if both lists are null the exception
            // names the destination list.
            if (DestinationStationCodes == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DestinationStationCodes");
            }
            if (OriginStationCodes == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OriginStationCodes");
            }
        }
    }
}
