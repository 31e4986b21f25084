namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// PaymentFeeResponse
    /// </summary>
    public class PaymentFeeResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// Models.PaymentFeeResponse class.
        /// </summary>
        public PaymentFeeResponse() { }

        /// <summary>
        /// Initializes a new instance of the
        /// Models.PaymentFeeResponse class.
        /// </summary>
        /// <param name="feeAmount">FeeAmount</param>
        /// <param name="isFixedAmount">IsFixedAmount</param>
        /// <param name="passengerFees">PassengerFees</param>
        public PaymentFeeResponse(double feeAmount, bool? isFixedAmount = default(bool?),
            IList<PassengerFee> passengerFees = default(IList<PassengerFee>))
        {
            // feeAmount is a non-nullable double, so it is required by this constructor. A JSON
            // body without it deserializes as 0.
            FeeAmount = feeAmount;
            IsFixedAmount = isFixedAmount;
            PassengerFees = passengerFees;
        }

        /// <summary>
        /// Gets or sets feeAmount
        /// </summary>
        [JsonProperty(PropertyName = "feeAmount")]
        public double FeeAmount { get; set; }

        /// <summary>
        /// Gets or sets isFixedAmount
        /// </summary>
        [JsonProperty(PropertyName = "isFixedAmount")]

        public bool? IsFixedAmount { get; set; }

        /// <summary>
        /// Gets or sets passengerFees
        /// </summary>
        [JsonProperty(PropertyName = "passengerFees")]
        public IList<PassengerFee> PassengerFees { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null or empty PassengerFees list passes. Null entries are skipped, and each
            // non-null fee applies its own Validate.
            if (PassengerFees != null)
            {
                foreach (var element3 in PassengerFees)
                {
                    if (element3 != null)
                    {
                        element3.Validate();
                    }
                }
            }
        }
    }
}
