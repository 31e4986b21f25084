namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Class for passenger class structure on the leg.
    /// </summary>
    public partial class LegNest
    {
        /// <summary>
        /// Initializes a new instance of the LegNest class.
        /// </summary>
        public LegNest()
        {
          // All properties start null and there is no Validate method, so no field of a nest is
          // required before sending.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LegNest class.
        /// </summary>
        public LegNest(int? adjustedCapacity = default(int?), int? classNest = default(int?), int? lid = default(int?), string travelClassCode = default(string), string nestType = default(string), IList<LegClass> legClasses = default(IList<LegClass>))
        {
            // The legClasses list is assigned by reference, so later changes to the caller's list
            // show up in this nest.
            AdjustedCapacity = adjustedCapacity;
            ClassNest = classNest;
            Lid = lid;
            TravelClassCode = travelClassCode;
            NestType = nestType;
            LegClasses = legClasses;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets is the allotment adjusted with authorized allotment if
        /// oversell is allowed and/or adjusted with standby overflow for eligible
        /// source organization for allotment.
        /// </summary>
        [JsonProperty(PropertyName = "adjustedCapacity")]
        public int? AdjustedCapacity { get; set; }

        /// <summary>
        /// Gets or sets is the number of nests for this class of service.
        /// </summary>
        [JsonProperty(PropertyName = "classNest")]
        public int? ClassNest { get; set; }

        /// <summary>
        /// Gets or sets used to indicate the direction of the leg.
        /// </summary>
        [JsonProperty(PropertyName = "lid")]
        public int? Lid { get; set; }

        /// <summary>
        /// Gets or sets indicate the subclass.
        /// </summary>
        [JsonProperty(PropertyName = "travelClassCode")]
        public string TravelClassCode { get; set; }

        /// <summary>
        /// Gets or sets indicate the nesting type.
        /// </summary>
        [JsonProperty(PropertyName = "nestType")]
        public string NestType { get; set; }

        /// <summary>
        /// Gets or sets detailed class of service.
        /// </summary>
        [JsonProperty(PropertyName = "legClasses")]
        public IList<LegClass> LegClasses { get; set; }
    }
}
