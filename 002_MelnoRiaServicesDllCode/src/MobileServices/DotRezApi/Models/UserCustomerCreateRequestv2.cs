namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class UserCustomerCreateRequestv2
    {
        /// <summary>
        /// Initializes a new instance of the UserCustomerCreateRequestv2
        /// class.
        /// </summary>
        public UserCustomerCreateRequestv2()
        {
            // All three fields start null, so Validate fails on PersonKey until they are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the UserCustomerCreateRequestv2
        /// class.
        /// </summary>
        /// <param name="personKey">Unique customer person key for which
        /// the login is associated</param>
        /// <param name="username">Unique username for a login</param>
        /// <param name="password">Password for login which will be
        /// encrypted and stored</param>
        public UserCustomerCreateRequestv2(string personKey, string username, string password)
        {
            PersonKey = personKey;
            Username = username;
            Password = password;
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets unique customer person key for which the login
        /// is associated
        /// </summary>
        [JsonProperty(PropertyName = "personKey")]
        public string PersonKey { get; set; }

        /// <summary>
        /// Gets or sets unique username for a login
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets password for login which will be encrypted and
        /// stored
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // This variant links a login to an existing person by key instead of sending a full
            // person, so PersonKey is required in place of Person.
            if (PersonKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PersonKey");
            }
            if (Username == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Username");
            }
            // Password is only checked for null here; no length limit applies, so an empty
            // password passes.
            if (Password == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Password");
            }
            if (Username != null)
            {
                // Same 64-character limit as the other create request; an empty username still
                // passes.
                if (Username.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Username", 64);
                }
                if (Username.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Username", 0);
                }
            }
        }
    }
}
