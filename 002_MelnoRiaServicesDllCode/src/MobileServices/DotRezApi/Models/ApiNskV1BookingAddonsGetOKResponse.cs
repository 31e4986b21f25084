namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the OK response.
    /// </summary>
    public partial class ApiNskV1BookingAddonsGetOKResponse : Dictionary<string, AddOn>
    {
        /// <summary>
        /// The response body is a JSON object keyed by string, with each value deserialized as an
        /// AddOn; Validate does not check the AddOn entries.
        /// </summary>
        public ApiNskV1BookingAddonsGetOKResponse() { }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
        }
    }
}
