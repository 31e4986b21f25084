namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the AddOnAllowedPayments class
    /// </summary>
    public partial class AddOnAllowedPayments
    {
        public AddOnAllowedPayments() { }

        /// <summary>
        /// Both values are optional; a null Payments list is serialized as null or omitted rather
        /// than sent as an empty array.
        /// </summary>
        public AddOnAllowedPayments(string componentKey = default(string), IList<ComponentPaymentType> payments = default(IList<ComponentPaymentType>))
        {
            ComponentKey = componentKey;
            Payments = payments;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the ComponentKey value.
        /// </summary>
        [JsonProperty(PropertyName = "componentKey")]
        public string ComponentKey { get; set; }

        /// <summary>
        /// Gets or sets the Payments value.
        /// </summary>
        [JsonProperty(PropertyName = "payments")]
        public IList<ComponentPaymentType> Payments { get; set; }

    }
}
