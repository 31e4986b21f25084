namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Data model field level error.
    /// </summary>
    public partial class ModelError
    {
        /// <summary>
        /// Initializes a new instance of the ModelError class.
        /// </summary>
        public ModelError()
        {
            // Both properties have private setters. A default instance therefore stays empty
            // unless it is filled by deserialization.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ModelError class.
        /// </summary>
        public ModelError(object exception = default(object), string errorMessage = default(string))
        {
            // This constructor is the only non-deserialization path to set the exception and the
            // message.
            Exception = exception;
            ErrorMessage = errorMessage;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets exception.
        /// </summary>
        [JsonProperty(PropertyName = "exception")]
        public object Exception { get; private set; }

        /// <summary>
        /// Gets error message.
        /// </summary>
        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; private set; }
    }
}
