namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class GovernmentPassengerDocumentRequirement
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GovernmentPassengerDocumentRequirement class.
        /// </summary>
        public GovernmentPassengerDocumentRequirement()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GovernmentPassengerDocumentRequirement class.
        /// </summary>
        public GovernmentPassengerDocumentRequirement(string governmentInstance = default(string), int? numberOfMissingDocuments = default(int?), IList<GovernmentDocumentRequirement> eligibleDocuments = default(IList<GovernmentDocumentRequirement>))
        {
            // No Validate exists here, so nothing checks the count or the nested requirements
            // before sending.
            GovernmentInstance = governmentInstance;
            NumberOfMissingDocuments = numberOfMissingDocuments;
            EligibleDocuments = eligibleDocuments;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "governmentInstance")]
        public string GovernmentInstance { get; set; }

        /// <summary>
        /// The count has no range check; a negative or null value is passed through.
        /// </summary>
        [JsonProperty(PropertyName = "numberOfMissingDocuments")]
        public int? NumberOfMissingDocuments { get; set; }

        /// <summary>
        /// The elements are not validated by this class, and GovernmentDocumentRequirement defines
        /// no Validate of its own.
        /// </summary>
        [JsonProperty(PropertyName = "eligibleDocuments")]
        public IList<GovernmentDocumentRequirement> EligibleDocuments { get; set; }
    }
}
