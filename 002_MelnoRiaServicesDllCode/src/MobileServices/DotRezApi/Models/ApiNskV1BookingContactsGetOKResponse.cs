namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the OK response.
    /// </summary>
    public partial class ApiNskV1BookingContactsGetOKResponse
    {
        public ApiNskV1BookingContactsGetOKResponse() { }

        public ApiNskV1BookingContactsGetOKResponse(Contact asterisk = default(Contact))
        {
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Asterisk value.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public Contact Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing contact is allowed; only a present Contact is validated, and any
            // ValidationException it throws propagates.
            Asterisk?.Validate();
        }
    }
}
