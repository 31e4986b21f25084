/*
 * Describes one fee on an order: codes, a description, an amount and a foreign-currency amount
 * each paired with its own currency code, and nullable flags for whether the fee can be waived or
 * charged. It is a plain JSON-mapped type with no Validate method. Neither Order.Validate nor this
 * type checks its values.
 */
using System;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class OrderFee
    {
        public OrderFee() { }

        public OrderFee(string code = default(string), string feeCategoryCode = default(string), string description = default(string), Amount amount = default(Amount), Amount foreignAmount = default(Amount), string type = default(string), bool? isWaiveable = default(bool?), string foreignCurrencyCode = default(string), string currencyCode = default(string), bool? isChargeable = default(bool?))
        {
            Code = code;
            FeeCategoryCode = feeCategoryCode;
            Description = description;
            Amount = amount;
            ForeignAmount = foreignAmount;
            Type = type;
            IsWaiveable = isWaiveable;
            ForeignCurrencyCode = foreignCurrencyCode;
            CurrencyCode = currencyCode;
            IsChargeable = isChargeable;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "feeCategoryCode")]
        public string FeeCategoryCode { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Amount and ForeignAmount are separate objects, and nothing here keeps them consistent
        /// with CurrencyCode and ForeignCurrencyCode.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public Amount Amount { get; set; }

        [JsonProperty(PropertyName = "foreignAmount")]
        public Amount ForeignAmount { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// These flags are nullable, so a missing JSON value stays null instead of becoming false.
        /// </summary>
        [JsonProperty(PropertyName = "isWaiveable")]
        public bool? IsWaiveable { get; set; }

        [JsonProperty(PropertyName = "foreignCurrencyCode")]
        public string ForeignCurrencyCode { get; set; }

        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty(PropertyName = "isChargeable")]
        public bool? IsChargeable { get; set; }
    }
}
