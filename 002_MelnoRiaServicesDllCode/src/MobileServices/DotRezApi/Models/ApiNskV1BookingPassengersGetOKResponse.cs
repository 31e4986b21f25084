using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApiNskV1BookingPassengersGetOKResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingPassengersGetOKResponse class.
        /// </summary>
        public ApiNskV1BookingPassengersGetOKResponse()
        {
            // CustomInit runs last in every constructor, so any defaults it sets apply after the
            // property values are assigned and can overwrite them.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingPassengersGetOKResponse class.
        /// </summary>
        /// <param name="asterisk">A Booking's Passenger
        /// Component</param>
        public ApiNskV1BookingPassengersGetOKResponse(Passenger asterisk = default(Passenger))
        {
            // The passenger is stored as given. A null here is allowed, and Validate then skips
            // it.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The service sends this payload under the JSON key "*", so the property name must stay
        /// "*" for the passenger to deserialize.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public Passenger Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing passenger is not a validation error. Only a present passenger is checked,
            // and its own rules decide.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
