namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Detailed information required to create or edit a user account
    /// </summary>
    public partial class UserRequest
    {
        /// <summary>
        /// Initializes a new instance of the UserRequest class.
        /// </summary>
        public UserRequest()
        {
            // Username and Codes start null, so Validate fails until both are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the UserRequest class.
        /// </summary>
        /// <param name="username">Unique username for a login</param>
        /// <param name="codes">One or more codes to associate with this
        /// user account</param>
        /// <param name="status">User account status. Accounts are
        /// inactive by default until a supervisor verifies the user
        /// employee or another supervisor account is already signed
        /// with the user account's same login. Typically, a user
        /// account should be activated when the employee is signed on
        /// successfully to the system. Possible values include:
        /// 'Active', 'Inactive'</param>
        /// <param name="hireDate">Employee hire day</param>
        /// <param name="terminationDate">Employee termination day</param>
        /// <param name="note">General note about the user account</param>
        /// <param name="traceQueueCode">Code of the queue to which all
        /// call and web sessions related to this user account will be
        /// added</param>
        /// <param name="locked">Flag indicating if the user account is
        /// locked per the administrator, failed password attempt limit
        /// or password expiration</param>
        /// <param name="forcePasswordReset">Flag indicating that the user
        /// should be forced to change their password</param>
        public UserRequest(string username, UserCodes codes, string status = default(string), System.DateTime? hireDate = default(System.DateTime?), System.DateTime? terminationDate = default(System.DateTime?), string note = default(string), string traceQueueCode = default(string), bool? locked = default(bool?), bool? forcePasswordReset = default(bool?))
        {
            // Status is assigned before Username although it comes later in the parameter list;
            // the order has no effect since the setters do nothing but store.
            Status = status;
            Username = username;
            Codes = codes;
            HireDate = hireDate;
            TerminationDate = terminationDate;
            Note = note;
            TraceQueueCode = traceQueueCode;
            // Locked and ForcePasswordReset stay null when omitted, so the flags are left out
            // rather than sent as false.
            Locked = locked;
            ForcePasswordReset = forcePasswordReset;
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets user account status. Accounts are inactive by
        /// default until a supervisor verifies the user employee or
        /// another supervisor account is already signed with the user
        /// account's same login. Typically, a user account should be
        /// activated when the employee is signed on successfully to the
        /// system. Possible values include: 'Active', 'Inactive'
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets unique username for a login
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets one or more codes to associate with this user
        /// account
        /// </summary>
        [JsonProperty(PropertyName = "codes")]
        public UserCodes Codes { get; set; }

        /// <summary>
        /// Gets or sets employee hire day
        /// </summary>
        [JsonProperty(PropertyName = "hireDate")]
        public System.DateTime? HireDate { get; set; }

        /// <summary>
        /// Gets or sets employee termination day
        /// </summary>
        [JsonProperty(PropertyName = "terminationDate")]
        public System.DateTime? TerminationDate { get; set; }

        /// <summary>
        /// Gets or sets general note about the user account
        /// </summary>
        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets code of the queue to which all call and web
        /// sessions related to this user account will be added
        /// </summary>
        [JsonProperty(PropertyName = "traceQueueCode")]
        public string TraceQueueCode { get; set; }

        /// <summary>
        /// Gets or sets flag indicating if the user account is locked per
        /// the administrator, failed password attempt limit or password
        /// expiration
        /// </summary>
        [JsonProperty(PropertyName = "locked")]
        public bool? Locked { get; set; }

        /// <summary>
        /// Gets or sets flag indicating that the user should be forced
        /// to change their password
        /// </summary>
        [JsonProperty(PropertyName = "forcePasswordReset")]
        public bool? ForcePasswordReset { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Username is checked before Codes, so when both are missing only Username is
            // reported.
            if (Username == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Username");
            }
            if (Codes == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Codes");
            }
            // The limit runs to 64 characters inclusive; an empty username passes.
            if (Username != null)
            {
                if (Username.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Username", 64);
                }
                if (Username.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Username", 0);
                }
            }
            if (Codes != null)
            {
                // Codes is validated last, so a username fault is always reported ahead of any
                // fault in Codes.
                Codes.Validate();
            }
        }
    }
}
