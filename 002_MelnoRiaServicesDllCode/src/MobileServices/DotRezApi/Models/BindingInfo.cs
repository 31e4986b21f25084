namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Linq;

    /// <summary>
    /// Specifies how data the ModelBinder needs to create a type can be bound
    /// from the incoming request.
    /// </summary>
    public partial class BindingInfo
    {
        /// <summary>
        /// Initializes a new instance of the BindingInfo class.
        /// </summary>
        public BindingInfo() { }
    
        /// <summary>
        /// Initializes a new instance of the BindingInfo class.
        /// </summary>
        public BindingInfo(BindingSource bindingSource = default(BindingSource), string binderModelName = default(string), string binderType = default(string), IPropertyFilterProvider propertyFilterProvider = default(IPropertyFilterProvider))
        {
            // Every argument is optional and this type has no Validate method, so nothing here is
            // checked before sending.
            BindingSource = bindingSource;
            BinderModelName = binderModelName;
            BinderType = binderType;
            PropertyFilterProvider = propertyFilterProvider;
        }
    
        [JsonProperty(PropertyName = "bindingSource")]
        public BindingSource BindingSource { get; set; }
        
        [JsonProperty(PropertyName = "binderModelName")]
        public string BinderModelName { get; set; }
        
        [JsonProperty(PropertyName = "binderType")]
        public string BinderType { get; set; }
        
        /// <summary>
        /// Newtonsoft.Json cannot create an instance of an interface type without extra type
        /// information or a converter, so deserializing a non-null value here needs such a setup.
        /// </summary>
        [JsonProperty(PropertyName = "propertyFilterProvider")]
        public IPropertyFilterProvider PropertyFilterProvider { get; set; }
    }
}
