using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApplyBookingCreditRequest
    {
        /// <summary>
        /// Initializes a new instance of the ApplyBookingCreditRequest
        /// class.
        /// </summary>
        public ApplyBookingCreditRequest()
        {
            // The parameterless constructor leaves Request and Validation null, so Validate throws
            // until both are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ApplyBookingCreditRequest
        /// class.
        /// </summary>
        /// <param name="request">Apply Booking Credit
        /// Request</param>
        /// <param name="validation">Retrieve Booking Request for
        /// validation</param>
        public ApplyBookingCreditRequest(ApplyCreditRequest request, RetrieveBooking validation)
        {
            // Both arguments are required, with no defaults, because Validate rejects a null for
            // either one.
            Request = request;
            Validation = validation;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets apply Booking Credit Request
        /// </summary>
        [JsonProperty(PropertyName = "request")]
        public ApplyCreditRequest Request { get; set; }

        /// <summary>
        /// Gets or sets retrieve Booking Request for validation
        /// </summary>
        [JsonProperty(PropertyName = "validation")]
        public RetrieveBooking Validation { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Required-field checks come first, so a missing part is reported as CannotBeNull
            // before any nested rule runs.
            if (Request == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Request");
            }
            // The booking-retrieval part must be present as well. The request is refused without
            // it.
            if (Validation == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Validation");
            }
            // Nested validation runs only after both null checks have passed, so both parts always
            // exist at this point.
            if (Request != null)
            {
                Request.Validate();
            }
            if (Validation != null)
            {
                Validation.Validate();
            }
        }
    }
}
