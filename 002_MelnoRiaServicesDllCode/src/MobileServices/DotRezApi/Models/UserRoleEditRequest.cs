namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class UserRoleEditRequest
    {
        /// <summary>
        /// Initializes a new instance of the UserRoleEditRequest class.
        /// </summary>
        public UserRoleEditRequest()
        {
            // EffectiveAfter defaults to DateTime.MinValue here and is still serialized, because
            // it cannot be null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the UserRoleEditRequest class.
        /// </summary>
        /// <param name="effectiveDays">Days of the week on which the role
        /// is affective</param>
        /// <param name="effectiveAfter">Day that the role should first
        /// become effective</param>
        /// <param name="effectiveBefore">Day that the role should no
        /// longer be effective</param>
        public UserRoleEditRequest(System.DateTime effectiveAfter, System.Collections.Generic.IList<string> effectiveDays = default(System.Collections.Generic.IList<string>), System.DateTime? effectiveBefore = default(System.DateTime?))
        {
            // No role code is carried; the role to edit has to be identified outside this body.
            EffectiveDays = effectiveDays;
            EffectiveAfter = effectiveAfter;
            EffectiveBefore = effectiveBefore;
            // CustomInit runs after the three assignments, so it sees the values passed in.
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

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
        }
    }
}
