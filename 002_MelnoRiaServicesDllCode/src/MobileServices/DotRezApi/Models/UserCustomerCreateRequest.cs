namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class UserCustomerCreateRequest
    {
        /// <summary>
        /// Initializes a new instance of the UserCustomerCreateRequest
        /// class.
        /// </summary>
        public UserCustomerCreateRequest()
        {
            // Leaves every property null, so Validate fails on Person first until Person, Username
            // and Password are all set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the UserCustomerCreateRequest
        /// class.
        /// </summary>
        /// <param name="person">Detailed customer information
        /// sufficient to create a new passenger record</param>
        /// <param name="username">Unique username for a login</param>
        /// <param name="password">Password for login which will be
        /// encrypted and stored</param>
        public UserCustomerCreateRequest(PersonCreateRequest person, string username, string password)
        {
            Person = person;
            Username = username;
            Password = password;
            // Runs after the assignments, so any custom initialization sees the values passed in
            // and can override them.
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets detailed customer information sufficient to
        /// create a new passenger record
        /// </summary>
        [JsonProperty(PropertyName = "person")]
        public PersonCreateRequest Person { get; set; }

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
            // Null checks run in declared order, so with several fields missing only the first,
            // Person, is reported.
            if (Person == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Person");
            }
            if (Username == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Username");
            }
            if (Password == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Password");
            }
            if (Person != null)
            {
                // Nested validation runs only after all three top-level fields pass; a fault
                // inside Person surfaces from Person's own checks.
                Person.Validate();
            }
            if (Username != null)
            {
                // A 64-character username passes and 65 fails; an empty string passes, as nothing
                // sets a minimum above zero.
                if (Username.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Username", 64);
                }
                // String length is never negative, so this check cannot throw.
                if (Username.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Username", 0);
                }
            }
        }
    }
}
