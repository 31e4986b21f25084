using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Describes a discounted amount and when it was issued.
    /// </summary>
    public class Discount
    {
        /// <summary>
        /// Initializes a new instance of the Discount class.
        /// </summary>
        public Discount()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Discount class.
        /// </summary>
        /// <param name="code">Discount code to be applied</param>
        /// <param name="discountTypeCode">Discount type code</param>
        /// <param name="description">Code description</param>
        /// <param name="amount">Amount discounted</param>
        public Discount(string code = default(string), string discountTypeCode = default(string), string description = default(string), double? amount = default(double?))
        {
            // This model has no Validate method, so none of these fields are checked before being
            // sent; every one may be null.
            Code = code;
            DiscountTypeCode = discountTypeCode;
            Description = description;
            // Amount is a nullable double, so an unset amount is serialized as null rather than
            // zero.
            Amount = amount;
        }

        /// <summary>
        /// Gets or sets discount code to be applied
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets discount type code
        /// </summary>
        [JsonProperty(PropertyName = "discountTypeCode")]
        public string DiscountTypeCode { get; set; }

        /// <summary>
        /// Gets or sets code description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets amount discounted
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

    }
}
