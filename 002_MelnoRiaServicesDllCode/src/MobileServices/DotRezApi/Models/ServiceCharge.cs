/*
 * Itemizes one service charge, with its amount, codes and currencies, for JSON exchange, with each
 * property tied to a camelCase key, and checks string lengths with Validate. Callers can either
 * build it empty and set the properties, or use the constructor, which copies every argument
 * unchecked. In both cases Validate must run before the length limits can be relied on.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Object used for itemizing a service charge
    /// </summary>
    public class ServiceCharge
    {
        /// <summary>
        /// Initializes a new instance of the ServiceCharge class.
        /// </summary>
        public ServiceCharge()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ServiceCharge class.
        /// </summary>
        public ServiceCharge(double? amount = default(double?), string code = default(string), string detail = default(string), string type = default(string), string collectType = default(string), string currencyCode = default(string), string foreignCurrencyCode = default(string), double? foreignAmount = default(double?), string ticketCode = default(string))
        {
            // Amounts are nullable, so an absent or null JSON value stays null instead of becoming
            // 0.
            this.Amount = amount;
            Code = code;
            Detail = detail;
            Type = type;
            CollectType = collectType;
            CurrencyCode = currencyCode;
            ForeignCurrencyCode = foreignCurrencyCode;
            ForeignAmount = foreignAmount;
            TicketCode = ticketCode;
        }

        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "detail")]
        public string Detail { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "collectType")]
        public string CollectType { get; set; }

        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty(PropertyName = "foreignCurrencyCode")]
        public string ForeignCurrencyCode { get; set; }

        /// <summary>
        /// ForeignAmount is stored next to Amount with no computed link between them, and nothing
        /// here converts one into the other.
        /// </summary>
        [JsonProperty(PropertyName = "foreignAmount")]
        public double? ForeignAmount { get; set; }

        [JsonProperty(PropertyName = "ticketCode")]
        public string TicketCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only the four length-limited strings are checked, and Amount, Code, Type and
            // CollectType accept any value. Each check skips null, Detail is tested first, and the
            // first limit exceeded throws.
            if (Detail != null)
            {
                // Detail allows up to 10 characters: a 10-character value passes, and an
                // 11-character one throws MaxLength for Detail with limit 10.
                if (Detail.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Detail", 10);
                }
                if (Detail.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Detail", 0);
                }
            }
            if (CurrencyCode != null)
            {
                // Three characters is the most allowed, so "EUR" passes and "EURO" (length 4)
                // throws MaxLength for CurrencyCode with limit 3; an empty string passes.
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
            if (ForeignCurrencyCode != null)
            {
                // The same three-character limit as CurrencyCode is applied here on its own, so a
                // foreign code can be set without a foreign amount, or the other way round.
                if (ForeignCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ForeignCurrencyCode", 3);
                }
                if (ForeignCurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ForeignCurrencyCode", 0);
                }
            }
            if (TicketCode != null)
            {
                // TicketCode has the same three-character cap. It is the last check, so it runs
                // only after the earlier fields have passed.
                if (TicketCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "TicketCode", 3);
                }
                if (TicketCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "TicketCode", 0);
                }
            }
        }
    }
}
