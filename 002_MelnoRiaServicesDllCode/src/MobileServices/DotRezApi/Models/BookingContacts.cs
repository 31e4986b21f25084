namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents the booking's contacts.
    /// </summary>
    public partial class BookingContacts
    {
        /// <summary>
        /// Initializes a new instance of the BookingContacts class.
        /// </summary>
        public BookingContacts()
        {
            // Asterisk stays null when no contact is given.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookingContacts class.
        /// </summary>
        public BookingContacts(Contact asterisk = default(Contact))
        {
            // The contact is serialized under the JSON key "*".
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets a contact to be included in the booking.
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
            // A missing contact is allowed and is not validated.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
