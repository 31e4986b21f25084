namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents an <see cref="ActionResult"/> that returns an Redirect (302) or
    /// Moved Permanently (301) response with a Location header.
    /// </summary>
    public partial class RedirectResult
    {
        /// <summary>
        /// Initializes a new instance of the RedirectResult class.
        /// </summary>
        public RedirectResult()
        {
          // This class has no Validate method, so nothing here checks Url or the other members
          // before sending.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the RedirectResult class.
        /// </summary>
        /// <param name="permanent">If set to true, a permanent redirection
        /// is issued (Status Code 301).</param>
        /// <param name="url">The URL to redirect to.</param>
        /// <param name="urlHelper">The urlHelper found on the
        /// controller.</param>
        public RedirectResult(bool? permanent = default(bool?), string url = null, IUrlHelper urlHelper = default(IUrlHelper))
        {
            // Permanent is nullable, so a missing value stays null rather than meaning false.
            Permanent = permanent;
            Url = url;
            UrlHelper = urlHelper;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets if set to true, a permanent redirection is issued
        /// (Status Code 301).
        /// </summary>
        [JsonProperty(PropertyName = "permanent")]
        public bool? Permanent { get; set; }

        /// <summary>
        /// Gets or sets the URL to redirect to.
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the urlHelper found on the controller.
        /// </summary>
        [JsonProperty(PropertyName = "urlHelper")]
        public IUrlHelper UrlHelper { get; set; }

    }
}
