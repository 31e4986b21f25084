namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Model state per entry
    /// </summary>
    public partial class ModelStateEntry
    {
        /// <summary>
        /// Initializes a new instance of the ModelStateEntry class.
        /// </summary>
        public ModelStateEntry()
        {
            // Errors, IsContainerNode and Children have private setters. They are filled only by
            // this constructor or by deserialization.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ModelStateEntry class.
        /// </summary>
        public ModelStateEntry(object rawValue = default(object), string attemptedValue = default(string), IList<ModelError> errors = default(IList<ModelError>), string validationState = default(string), bool? isContainerNode = default(bool?), IList<ModelStateEntry> children = default(IList<ModelStateEntry>))
        {
            // Children holds further ModelStateEntry instances, so entries form a tree. The lists
            // are stored by reference.
            RawValue = rawValue;
            AttemptedValue = attemptedValue;
            Errors = errors;
            ValidationState = validationState;
            IsContainerNode = isContainerNode;
            Children = children;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets raw value.
        /// </summary>
        [JsonProperty(PropertyName = "rawValue")]
        public object RawValue { get; set; }

        /// <summary>
        /// Gets or sets attempted value.
        /// </summary>
        [JsonProperty(PropertyName = "attemptedValue")]
        public string AttemptedValue { get; set; }

        /// <summary>
        /// Gets errors.
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public IList<ModelError> Errors { get; private set; }

        /// <summary>
        /// Gets or sets validation state.
        /// </summary>
        [JsonProperty(PropertyName = "validationState")]
        public string ValidationState { get; set; }

        /// <summary>
        /// Gets a value indicating if this node is parent.
        /// </summary>
        [JsonProperty(PropertyName = "isContainerNode")]
        public bool? IsContainerNode { get; private set; }

        /// <summary>
        /// Gets children (field) of the entry.
        /// </summary>
        [JsonProperty(PropertyName = "children")]
        public IList<ModelStateEntry> Children { get; private set; }
    }
}
