namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingPassengers
    {
        /// <summary>
        /// Initializes a new instance of the BookingPassengers class.
        /// </summary>
        public BookingPassengers()
        {
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPassengers class.
        /// </summary>
        public BookingPassengers(Passenger asterisk = default(Passenger))
        {
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        /// <summary>
        /// The JSON key is the literal "*", so this class maps one entry stored under that key to a
        /// Passenger.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public Passenger Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing entry is allowed; only a present passenger is validated.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
