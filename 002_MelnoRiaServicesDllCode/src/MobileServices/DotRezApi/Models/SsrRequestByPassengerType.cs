namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// Groups the SSRs requested for one passenger type. The type is required and may hold at most
    /// 4 characters.
    /// </summary>
    public class SsrRequestByPassengerType
    {
        /// <summary>
        /// Initializes a new instance of the SsrRequestByPassengerType class.
        /// </summary>
        public SsrRequestByPassengerType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrRequestByPassengerType class.
        /// </summary>
        public SsrRequestByPassengerType(string passengerType, IList<SsrDesignatorRequest> ssrs = default(IList<SsrDesignatorRequest>))
        {
            PassengerType = passengerType;
            Ssrs = ssrs;
        }

        /// <summary>
        /// Gets or sets the passenger type associated with the below SSR request.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "passengerType")]
        public string PassengerType { get; set; }

        /// <summary>
        /// Gets or sets the list of ssrs associated with the passengertype
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ssrs")]
        public IList<SsrDesignatorRequest> Ssrs { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // PassengerType must not be null. An empty string still passes, because no minimum
            // length is enforced.
            if (PassengerType == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "PassengerType");
            }
            if (PassengerType != null)
            {
                if (PassengerType.Length > 4)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "PassengerType", 4);
                }
                if (PassengerType.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "PassengerType", 0);
                }
            }
            // Ssrs may be null or empty. Null entries in the list are skipped. Every other entry
            // is validated in order, and the first failure stops the loop.
            if (Ssrs != null)
            {
                foreach (var element in Ssrs)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
