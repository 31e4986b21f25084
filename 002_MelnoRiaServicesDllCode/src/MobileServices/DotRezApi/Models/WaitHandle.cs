using Newtonsoft.Json;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// WaitHandle
    /// </summary>
    public partial class WaitHandle
    {
        /// <summary>
        /// Initializes a new instance of the WaitHandle class.
        /// </summary>
        public WaitHandle()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the WaitHandle class.
        /// </summary>
        public WaitHandle(SafeWaitHandle safeWaitHandle = default(SafeWaitHandle))
        {
            // SafeWaitHandle is the only property and is written under the JSON name
            // "safeWaitHandle"; this class has no Validate method.
            SafeWaitHandle = safeWaitHandle;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets safeWaitHandle
        /// </summary>
        [JsonProperty(PropertyName = "safeWaitHandle")]
        public SafeWaitHandle SafeWaitHandle { get; set; }

    }
}
