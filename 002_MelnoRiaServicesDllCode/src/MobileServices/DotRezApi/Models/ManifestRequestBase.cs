namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Base class for manifest search criteria.
    /// </summary>
    public partial class ManifestRequestBase
    {
        /// <summary>
        /// Initializes a new instance of the ManifestRequestBase class.
        /// </summary>
        public ManifestRequestBase()
        {
            // All three fields start null. The model has no Validate, so the service receives
            // whatever is set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ManifestRequestBase class.
        /// </summary>
        public ManifestRequestBase(string baggageWeightType = default(string), bool? iatciLookAhead = default(bool?), IList<string> manifestFilters = default(IList<string>))
        {
            BaggageWeightType = baggageWeightType;
            IatciLookAhead = iatciLookAhead;
            // The filter list is kept by reference, not copied. Later edits to the caller's list
            // change this request.
            ManifestFilters = manifestFilters;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets indicate weight measurement type messages.
        /// </summary>
        [JsonProperty(PropertyName = "baggageWeightType")]
        public string BaggageWeightType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if IATCI messaging enabled.
        /// </summary>
        [JsonProperty(PropertyName = "iatciLookAhead")]
        public bool? IatciLookAhead { get; set; }

        /// <summary>
        /// Gets or sets some of the items that can be yielded are: Travel documents
        /// Connection PNRs Itinerary verification flags Baggage data Travel partner
        /// boarding passes Extra-seat information - such as seat location, bassinet
        /// position, and whether the seat is reserved for medical equipment.
        /// </summary>
        [JsonProperty(PropertyName = "manifestFilters")]
        public IList<string> ManifestFilters { get; set; }
    }
}
