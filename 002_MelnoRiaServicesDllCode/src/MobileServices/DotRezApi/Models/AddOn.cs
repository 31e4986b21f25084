namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the AddOn class
    /// </summary>
    public partial class AddOn
    {
        public AddOn() { }

        /// <summary>
        /// PaymentRequired has a private setter, so this constructor and the deserializer are the
        /// only ways to set it.
        /// </summary>
        public AddOn(bool? paymentRequired = default(bool?), string addOnKey = default(string), string type = default(string), AddOnOrderSummary summary = default(AddOnOrderSummary), string reference = default(string), CreatedAddOnDetails created = default(CreatedAddOnDetails), AddOnDetails source = default(AddOnDetails), string declinedText = default(string), string cultureCode = default(string), System.DateTime? modifiedDate = default(System.DateTime?), string modifiedAgentReference = default(string), Order order = default(Order), bool? isHistorical = default(bool?), IList<AddOnCharge> charges = default(IList<AddOnCharge>))
        {
            PaymentRequired = paymentRequired;
            AddOnKey = addOnKey;
            Type = type;
            Summary = summary;
            Reference = reference;
            Created = created;
            Source = source;
            DeclinedText = declinedText;
            CultureCode = cultureCode;
            ModifiedDate = modifiedDate;
            ModifiedAgentReference = modifiedAgentReference;
            Order = order;
            IsHistorical = isHistorical;
            Charges = charges;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets the PaymentRequired value.
        /// </summary>
        [JsonProperty(PropertyName = "paymentRequired")]
        public bool? PaymentRequired { get; private set; }

        /// <summary>
        /// Gets or sets the AddOnKey value.
        /// </summary>
        [JsonProperty(PropertyName = "addOnKey")]
        public string AddOnKey { get; set; }

        /// <summary>
        /// Gets or sets the Type value.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the Summary value.
        /// </summary>
        [JsonProperty(PropertyName = "summary")]
        public AddOnOrderSummary Summary { get; set; }

        /// <summary>
        /// Gets or sets the Reference value.
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the Created value.
        /// </summary>
        [JsonProperty(PropertyName = "created")]
        public CreatedAddOnDetails Created { get; set; }

        /// <summary>
        /// Gets or sets the Source value.
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        public AddOnDetails Source { get; set; }

        /// <summary>
        /// Gets or sets the DeclinedText value.
        /// </summary>
        [JsonProperty(PropertyName = "declinedText")]
        public string DeclinedText { get; set; }

        /// <summary>
        /// Gets or sets the CultureCode value.
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedDate value.
        /// </summary>
        [JsonProperty(PropertyName = "modifiedDate")]
        public System.DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedAgentReference value.
        /// </summary>
        [JsonProperty(PropertyName = "modifiedAgentReference")]
        public string ModifiedAgentReference { get; set; }

        /// <summary>
        /// Gets or sets the Order value.
        /// </summary>
        [JsonProperty(PropertyName = "order")]
        public Order Order { get; set; }

        /// <summary>
        /// Gets or sets the IsHistorical value.
        /// </summary>
        [JsonProperty(PropertyName = "isHistorical")]
        public bool? IsHistorical { get; set; }

        /// <summary>
        /// Gets or sets the Charges value.
        /// </summary>
        [JsonProperty(PropertyName = "charges")]
        public IList<AddOnCharge> Charges { get; set; }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
            // Only Order is checked here; Summary, Created, Source and Charges are not validated
            // through this method.
            if (Order != null)
            {
                Order.Validate();
            }
        }
    }
}
