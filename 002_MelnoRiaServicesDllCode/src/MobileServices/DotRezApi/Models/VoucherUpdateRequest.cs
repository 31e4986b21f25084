using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Voucher Update Request
    /// </summary>
    public partial class VoucherUpdateRequest
    {
        /// <summary>
        /// Initializes a new instance of the VoucherUpdateRequest class.
        /// </summary>
        public VoucherUpdateRequest()
        {
            // Status starts null here, so Validate throws until Status is set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the VoucherUpdateRequest class.
        /// </summary>
        /// <param name="status">Voucher Status</param>
        public VoucherUpdateRequest(string status)
        {
            Status = status;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets voucher Status
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Any non-null status passes, including an empty string; no length or value list is
            // enforced.
            if (Status == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Status");
            }
        }
    }
}
