namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Linq;

    /// <summary>
    /// Specifies the source of where data is bound from the incoming request.
    /// </summary>
    public partial class BindingSource
    {
        /// <summary>
        /// Initializes a new instance of the BindingSource class.
        /// </summary>
        public BindingSource() { }
    
        /// <summary>
        /// Initializes a new instance of the BindingSource class.
        /// </summary>
        /// <param name="displayName">
        /// Gets or sets the display name. This name is displayed in  error
        /// messages when the model cannot be bound from the particular model
        /// binding source.
        /// </param>
        /// <param name="id">
        /// Gets or sets an id that uniquely identifies the binding source.
        /// </param>
        /// <param name="isGreedy">
        /// Gets or sets a flag which indicates whether the binding source can
        /// bind more than one value.
        /// </param>
        /// <param name="isFromRequest">
        /// Gets or sets a flag which determines whether the source can accept
        /// data from incoming requests. Only those binding sources which are
        /// from request have the possibility of participating in model binding.
        /// </param>
        public BindingSource(string displayName = default(string), string id = default(string), bool? isGreedy = default(bool?), bool? isFromRequest = default(bool?))
        {
            // The constructor is the only code path shown that sets these four values from code,
            // because every setter is private.
            DisplayName = displayName;
            Id = id;
            IsGreedy = isGreedy;
            IsFromRequest = isFromRequest;
        }
    
        /// <summary>
        /// Gets or sets the display name. This name is displayed in  error
        /// messages when the model cannot be bound from the particular model
        /// binding source.
        /// </summary>
        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; private set; }
        
        /// <summary>
        /// Gets or sets an id that uniquely identifies the binding source.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }
        
        /// <summary>
        /// Gets or sets a flag which indicates whether the binding source can
        /// bind more than one value.
        /// </summary>
        [JsonProperty(PropertyName = "isGreedy")]
        public bool? IsGreedy { get; private set; }
        
        /// <summary>
        /// Gets or sets a flag which determines whether the source can accept
        /// data from incoming requests. Only those binding sources which are
        /// from request have the possibility of participating in model binding.
        /// </summary>
        [JsonProperty(PropertyName = "isFromRequest")]
        public bool? IsFromRequest { get; private set; }
    }
}
