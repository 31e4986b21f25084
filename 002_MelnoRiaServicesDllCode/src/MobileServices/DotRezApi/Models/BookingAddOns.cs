namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents booking add-ons.
    /// </summary>
    public partial class BookingAddOns
    {
        /// <summary>
        /// Initializes a new instance of the BookingAddOns class.
        /// </summary>
        public BookingAddOns()
        {
            // Asterisk stays null when no add-on is given.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookingAddOns class.
        /// </summary>
        public BookingAddOns(AddOn asterisk = default(AddOn))
        {
            // The property maps to the JSON name "*", so the single AddOn is read from and written
            // to the key "*".
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets add-ons by add-on code.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public AddOn Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null add-on is allowed and is not validated.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
