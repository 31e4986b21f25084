namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class UserRoleCreateRequest
    {
        /// <summary>
        /// Initializes a new instance of the UserRoleCreateRequest
        /// class.
        /// </summary>
        public UserRoleCreateRequest()
        {
            // EffectiveAfter is a non-nullable DateTime, so with this constructor it holds
            // DateTime.MinValue rather than being absent, and it is still serialized.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the UserRoleCreateRequest
        /// class.
        /// </summary>
        /// <param name="roleCode">Primary key of the role to assign to
        /// the user</param>
        /// <param name="effectiveDays">Days of the week on which the role
        /// is affective</param>
        /// <param name="effectiveAfter">Day that the role should first
        /// become effective</param>
        /// <param name="effectiveBefore">Day that the role should no
        /// longer be effective</param>
        public UserRoleCreateRequest(string roleCode, System.DateTime effectiveAfter, System.Collections.Generic.IList<string> effectiveDays = default(System.Collections.Generic.IList<string>), System.DateTime? effectiveBefore = default(System.DateTime?))
        {
            // EffectiveDays and EffectiveBefore are optional and stay null when omitted.
            RoleCode = roleCode;
            EffectiveDays = effectiveDays;
            EffectiveAfter = effectiveAfter;
            EffectiveBefore = effectiveBefore;
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets primary key of the role to assign to the user
        /// </summary>
        [JsonProperty(PropertyName = "roleCode")]
        public string RoleCode { get; set; }

        /// <summary>
        /// Gets or sets days of the week on which the role is affective
        /// </summary>
        [JsonProperty(PropertyName = "effectiveDays")]
        public System.Collections.Generic.IList<string> EffectiveDays { get; set; }

        /// <summary>
        /// Gets or sets day that the role should first become effective
        /// </summary>
        [JsonProperty(PropertyName = "effectiveAfter")]
        public System.DateTime EffectiveAfter { get; set; }

        /// <summary>
        /// Gets or sets day that the role should no longer be effective
        /// </summary>
        [JsonProperty(PropertyName = "effectiveBefore")]
        public System.DateTime? EffectiveBefore { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only RoleCode is checked; the effective dates and days are sent as given with no
            // range or order check.
            if (RoleCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "RoleCode");
            }
        }
    }
}
