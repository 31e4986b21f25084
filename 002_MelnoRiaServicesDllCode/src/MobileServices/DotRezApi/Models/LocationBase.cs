namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Base class for passenger checkin.
    /// </summary>
    public partial class LocationBase
    {
        /// <summary>
        /// Initializes a new instance of the LocationBase class.
        /// </summary>
        public LocationBase()
        {
          // UsageDate is a non-nullable DateTime, so after this constructor it holds
          // DateTime.MinValue and is still serialized.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LocationBase class.
        /// </summary>
        public LocationBase(string code, System.DateTime usageDate)
        {
            // The code parameter is not checked here. A null code is caught only when Validate
            // runs.
            Code = code;
            UsageDate = usageDate;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets source organization code.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets usage date.
        /// </summary>
        [JsonProperty(PropertyName = "usageDate")]
        public System.DateTime UsageDate { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Code is the only required field. UsageDate cannot be null, so it needs no check.
            if (Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
        }
    }
}
