namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Request naming a settings template category by its path. The path is required.
    /// </summary>
    public class SettingsCategoryRequest
    {
        /// <summary>
        /// Initializes a new instance of the SettingsCategoryRequest class.
        /// </summary>
        public SettingsCategoryRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SettingsCategoryRequest class.
        /// </summary>
        /// <param name="path">REQUIRED. Determines which template category to create. Templates that exist
        /// for the path get either be added to or overwritten. Full list of path values available
        /// in the Related documentation. Values  are: Type:  Array  VALUES: A values = Array elements:
        /// Text description = The valid entries are: notificationItems A = Notification  messages
        /// receipts = template categories receiptPreferenceItems = Receipt email preferences An
        /// array defined by the value notification defined within it.  An array defined by the
        /// value receipts defined within it.  An array defined by the value receiptPreferenceItems
        /// defined within it.</param>
        public SettingsCategoryRequest(string path)
        {
            // The value is not checked when it is assigned. Only Validate rejects a null path, and
            // any non-null string, including an empty one, passes.
            Path = path;
        }

        [JsonProperty(PropertyName = "path")]
        public string Path { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Validate checks only for null. The path values listed in the documentation are not
            // enforced by this class.
            if (Path == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Path");
            }
        }
    }
}
