namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class GovernmentProgramRequirements
    {
        /// <summary>
        /// Initializes a new instance of the GovernmentProgramRequirements
        /// class.
        /// </summary>
        public GovernmentProgramRequirements()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GovernmentProgramRequirements
        /// class.
        /// </summary>
        public GovernmentProgramRequirements(string governmentInstance = default(string), IList<string> requiredDocumentFields = default(IList<string>), IList<string> additionalDataRequired = default(IList<string>))
        {
            // All members are optional, and none is checked before serialization.
            GovernmentInstance = governmentInstance;
            RequiredDocumentFields = requiredDocumentFields;
            AdditionalDataRequired = additionalDataRequired;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "governmentInstance")]
        public string GovernmentInstance { get; set; }

        /// <summary>
        /// Either list may be null or empty. They are serialized as JSON arrays of strings, or null
        /// when unset.
        /// </summary>
        [JsonProperty(PropertyName = "requiredDocumentFields")]
        public IList<string> RequiredDocumentFields { get; set; }

        /// <summary>
        /// Entries are plain strings with no length or duplicate check.
        /// </summary>
        [JsonProperty(PropertyName = "additionalDataRequired")]
        public IList<string> AdditionalDataRequired { get; set; }
    }
}
