using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityFaresAvailable
    {
        /// <summary>
        /// Initializes a new instance of the
        /// AvailabilityFaresAvailable class.
        /// </summary>
        public AvailabilityFaresAvailable()
        {
            // The parameterless constructor is the one Newtonsoft.Json uses when reading the fares
            // lookup.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// AvailabilityFaresAvailable class.
        /// </summary>
        /// <param name="asterisk">Fares Avaiable by passenger
        /// type to fares</param>
        public AvailabilityFaresAvailable(FareAvailability asterisk = default(FareAvailability))
        {
            // The fare availability may be null, and Validate skips it when it is.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Fares Avaiable by passenger type to fares
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public FareAvailability Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only a present entry is checked, using FareAvailability's own rules.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
