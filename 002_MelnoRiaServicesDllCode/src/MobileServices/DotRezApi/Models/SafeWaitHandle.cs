namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A data model with two flags, defined in this namespace. The setters are private, so the
    /// flags are set only by the constructor or by deserialization.
    /// </summary>
    public class SafeWaitHandle
    {
        /// <summary>
        /// Initializes a new instance of the SafeWaitHandle class.
        /// </summary>
        public SafeWaitHandle() { }

        /// <summary>
        /// Initializes a new instance of the SafeWaitHandle class.
        /// </summary>
        public SafeWaitHandle(bool? isInvalid = default(bool?), bool? isClosed = default(bool?))
        {
            IsInvalid = isInvalid;
            IsClosed = isClosed;
        }

        [JsonProperty(PropertyName = "isInvalid")]
        public bool? IsInvalid { get; private set; }

        [JsonProperty(PropertyName = "isClosed")]
        public bool? IsClosed { get; private set; }
    }
}
