/*
 * Holds a set of optional code strings for an order, serialized under camelCase JSON names. It can
 * be filled property by property or through the constructor, whose arguments all default to null.
 * It has no Validate method, so Order.Validate does not reach it. No length or format rule is
 * applied to these codes here.
 */
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class OrderCriteria
    {
        public OrderCriteria() { }

        /// <summary>
        /// Arguments are assigned one to one in declaration order, with no trimming or change of
        /// case. A null argument leaves its property null, and Newtonsoft.Json writes that as a
        /// JSON null under its default settings.
        /// </summary>
        public OrderCriteria(string catalogCode = default(string), string countryCode = default(string), string supplierCode = default(string), string departmentCode = default(string), string vendorCode = default(string), string companyCode = default(string), string ratingCode = default(string), string discountCode = default(string), string promotionCode = default(string), string currencyCode = default(string), string categoryCode = default(string))
        {
            CatalogCode = catalogCode;
            CountryCode = countryCode;
            SupplierCode = supplierCode;
            DepartmentCode = departmentCode;
            VendorCode = vendorCode;
            CompanyCode = companyCode;
            RatingCode = ratingCode;
            DiscountCode = discountCode;
            PromotionCode = promotionCode;
            CurrencyCode = currencyCode;
            CategoryCode = categoryCode;
        }

        [JsonProperty(PropertyName = "catalogCode")]
        public string CatalogCode { get; set; }

        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty(PropertyName = "supplierCode")]
        public string SupplierCode { get; set; }

        [JsonProperty(PropertyName = "departmentCode")]
        public string DepartmentCode { get; set; }

        [JsonProperty(PropertyName = "vendorCode")]
        public string VendorCode { get; set; }

        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }

        [JsonProperty(PropertyName = "ratingCode")]
        public string RatingCode { get; set; }

        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }

        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }

        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty(PropertyName = "categoryCode")]
        public string CategoryCode { get; set; }
    }
}
