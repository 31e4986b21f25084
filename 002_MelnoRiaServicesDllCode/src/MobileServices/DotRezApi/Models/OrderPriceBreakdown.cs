/*
 * Describes how an order's price breaks down. Eight Amount groups cover the display, initial,
 * markup and listed values and the discounts and handling charges. Two AmountDue groups cover what
 * is due now and later. Scalar values give the personalizations, taxable base, services, fees and
 * overall total, plus the tax settings. It only carries data for Newtonsoft.Json: there is no
 * Validate and no arithmetic, so nothing here checks that the parts add up to Total.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public class OrderPriceBreakdown
    {
        public OrderPriceBreakdown()
        {
        }

        /// <summary>
        /// All eighteen parameters are optional and are assigned exactly as given, so any subset
        /// may be null.
        /// </summary>
        public OrderPriceBreakdown(Amount display = default(Amount), Amount initial = default(Amount), Amount markup = default(Amount), Amount listed = default(Amount), Amount listedDiscount = default(Amount), Amount discount = default(Amount), Amount handling = default(Amount), Amount handlingDiscount = default(Amount), AmountDue dueNow = default(AmountDue), AmountDue dueLater = default(AmountDue), double? personalizations = default(double?), double? taxable = default(double?), double? services = default(double?), double? fees = default(double?), double? total = default(double?), int? taxRate = default(int?), bool? taxExempt = default(bool?), bool? taxAtUnitPrice = default(bool?))
        {
            Display = display;
            Initial = initial;
            Markup = markup;
            Listed = listed;
            ListedDiscount = listedDiscount;
            Discount = discount;
            Handling = handling;
            HandlingDiscount = handlingDiscount;
            DueNow = dueNow;
            DueLater = dueLater;
            Personalizations = personalizations;
            Taxable = taxable;
            Services = services;
            Fees = fees;
            Total = total;
            TaxRate = taxRate;
            TaxExempt = taxExempt;
            TaxAtUnitPrice = taxAtUnitPrice;
        }

        [JsonProperty(PropertyName = "display")]
        public Amount Display { get; set; }

        [JsonProperty(PropertyName = "initial")]
        public Amount Initial { get; set; }

        [JsonProperty(PropertyName = "markup")]
        public Amount Markup { get; set; }

        [JsonProperty(PropertyName = "listed")]
        public Amount Listed { get; set; }

        [JsonProperty(PropertyName = "listedDiscount")]
        public Amount ListedDiscount { get; set; }

        [JsonProperty(PropertyName = "discount")]
        public Amount Discount { get; set; }

        [JsonProperty(PropertyName = "handling")]
        public Amount Handling { get; set; }

        [JsonProperty(PropertyName = "handlingDiscount")]
        public Amount HandlingDiscount { get; set; }

        /// <summary>
        /// DueNow and DueLater use AmountDue rather than Amount, so they have a different shape
        /// from the eight Amount-typed members above.
        /// </summary>
        [JsonProperty(PropertyName = "dueNow")]
        public AmountDue DueNow { get; set; }

        [JsonProperty(PropertyName = "dueLater")]
        public AmountDue DueLater { get; set; }

        /// <summary>
        /// The scalar money values are nullable doubles, so a field missing from the JSON stays
        /// null rather than reading as 0.
        /// </summary>
        [JsonProperty(PropertyName = "personalizations")]
        public double? Personalizations { get; set; }

        [JsonProperty(PropertyName = "taxable")]
        public double? Taxable { get; set; }

        [JsonProperty(PropertyName = "services")]
        public double? Services { get; set; }

        [JsonProperty(PropertyName = "fees")]
        public double? Fees { get; set; }

        [JsonProperty(PropertyName = "total")]
        public double? Total { get; set; }

        /// <summary>
        /// TaxRate is held as a whole number, unlike the double-typed money fields beside it.
        /// </summary>
        [JsonProperty(PropertyName = "taxRate")]
        public int? TaxRate { get; set; }

        /// <summary>
        /// TaxExempt and TaxAtUnitPrice are nullable flags, so an absent value can be told apart
        /// from false.
        /// </summary>
        [JsonProperty(PropertyName = "taxExempt")]
        public bool? TaxExempt { get; set; }

        [JsonProperty(PropertyName = "taxAtUnitPrice")]
        public bool? TaxAtUnitPrice { get; set; }
    }
}
