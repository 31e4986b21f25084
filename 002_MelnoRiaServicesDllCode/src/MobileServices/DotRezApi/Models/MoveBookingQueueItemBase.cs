namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Base class for moving a booking to new queue.
    /// </summary>
    public partial class MoveBookingQueueItemBase
    {
        /// <summary>
        /// Initializes a new instance of the MoveBookingQueueItemBase class.
        /// </summary>
        public MoveBookingQueueItemBase()
        {
          // BookingKey and NewQueueCode are required by Validate, and both start null here.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MoveBookingQueueItemBase class.
        /// </summary>
        /// <param name="password">Max length = 16</param>
        public MoveBookingQueueItemBase(string bookingKey, string newQueueCode, string password = default(string), string newQueuePassword = default(string))
        {
            // The constructor takes the two required keys first. Both passwords are optional and
            // default to null.
            BookingKey = bookingKey;
            Password = password;
            NewQueueCode = newQueueCode;
            NewQueuePassword = newQueuePassword;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets booking key.
        /// </summary>
        [JsonProperty(PropertyName = "bookingKey")]
        public string BookingKey { get; set; }

        /// <summary>
        /// Gets or sets password if entered.
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets new queue code.
        /// </summary>
        [JsonProperty(PropertyName = "newQueueCode")]
        public string NewQueueCode { get; set; }

        /// <summary>
        /// Gets or sets password if entered.
        /// </summary>
        [JsonProperty(PropertyName = "newQueuePassword")]
        public string NewQueuePassword { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both required values are checked before any length check, so a null key throws
            // CannotBeNull.
            if (BookingKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "BookingKey");
            }
            if (NewQueueCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "NewQueueCode");
            }
            // Password is optional but limited to sixteen characters when present.
            if (Password != null)
            {
                if (Password.Length > 16)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Password", 16);
                }
                if (Password.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Password", 0);
                }
            }
            // The new queue code allows at most six characters. The constructor documentation
            // gives no limit for it, so Validate is the only place this rule appears.
            if (NewQueueCode != null)
            {
                if (NewQueueCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "NewQueueCode", 6);
                }
                if (NewQueueCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "NewQueueCode", 0);
                }
            }
            // The new queue password shares the sixteen-character limit of Password.
            if (NewQueuePassword != null)
            {
                if (NewQueuePassword.Length > 16)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "NewQueuePassword", 16);
                }
                if (NewQueuePassword.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "NewQueuePassword", 0);
                }
            }
        }
    }
}
