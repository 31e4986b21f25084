namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Detailed information required to impersonate a user
    /// </summary>
    public partial class UserImpersonateRequest
    {
        /// <summary>
        /// Initializes a new instance of the UserImpersonateRequest
        /// class.
        /// </summary>
        public UserImpersonateRequest()
        {
            // RoleCode starts null, so Validate throws until a role code is set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the UserImpersonateRequest
        /// class.
        /// </summary>
        /// <param name="roleCode">Unique role code which limits the scope
        /// of API operations that can be performed while the user is
        /// impersonated</param>
        public UserImpersonateRequest(string roleCode)
        {
            RoleCode = roleCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets unique role code which limits the scope of API
        /// operations that can be performed while the user is
        /// impersonated
        /// </summary>
        [JsonProperty(PropertyName = "roleCode")]
        public string RoleCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected; an empty role code passes, as no length check applies.
            if (RoleCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "RoleCode");
            }
        }
    }
}
