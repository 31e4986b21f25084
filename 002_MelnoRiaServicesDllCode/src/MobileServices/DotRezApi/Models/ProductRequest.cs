/*
 * Holds the criteria for a product search as a JSON body: route, date range, price bounds,
 * participants and several catalog filter codes. Only Origin is required. Validate throws a
 * Microsoft.Rest ValidationException if Origin is null or not exactly three characters, and
 * applies the same exact-length rule to Destination when it is set. It then runs Validate on each
 * non-null participant. The dates, prices, quantity and Parameters are not checked here, so rules
 * such as BeginDate before EndDate, or MinPrice below MaxPrice, are not enforced by this class.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProductRequest
    {
        public ProductRequest() { }
        /// <summary>
        /// Origin, BeginDate and EndDate are positional, and every other criterion defaults to
        /// null. The constructor assigns all of them without checks.
        /// </summary>
        public ProductRequest(string origin, DateTime beginDate, DateTime endDate, string vendorCode = default(string), string companyCode = default(string), string destination = default(string), string cultureCode = default(string), string discountCode = default(string), string sort = default(string), string promotionCode = default(string), string countryCode = default(string), IList<ParticipantCriteria> participants = default(IList<ParticipantCriteria>), string catalogCode = default(string), string currencyCode = default(string), string categoryCode = default(string), string departmentCode = default(string), string ratingCode = default(string), string keyword = default(string), double? maxPrice = default(double?), double? minPrice = default(double?), int? quantity = default(int?), ProductRequestParameters parameters = default(ProductRequestParameters))
        {
            Origin = origin;
            VendorCode = vendorCode;
            CompanyCode = companyCode;
            Destination = destination;
            CultureCode = cultureCode;
            DiscountCode = discountCode;
            BeginDate = beginDate;
            Sort = sort;
            PromotionCode = promotionCode;
            EndDate = endDate;
            CountryCode = countryCode;
            Participants = participants;
            CatalogCode = catalogCode;
            CurrencyCode = currencyCode;
            CategoryCode = categoryCode;
            DepartmentCode = departmentCode;
            RatingCode = ratingCode;
            Keyword = keyword;
            MaxPrice = maxPrice;
            MinPrice = minPrice;
            Quantity = quantity;
            Parameters = parameters;
        }

        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }
        [JsonProperty(PropertyName = "vendorCode")]
        public string VendorCode { get; set; }
        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }
        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }
        /// <summary>
        /// BeginDate and EndDate are non-nullable DateTime values, so the parameterless constructor
        /// leaves them at DateTime.MinValue instead of null.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public DateTime BeginDate { get; set; }
        [JsonProperty(PropertyName = "sort")]
        public string Sort { get; set; }
        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }
        [JsonProperty(PropertyName = "endDate")]
        public DateTime EndDate { get; set; }
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }
        /// <summary>
        /// Each non-null entry is checked through its own Validate, and null entries inside the
        /// list are skipped, not rejected.
        /// </summary>
        [JsonProperty(PropertyName = "participants")]
        public IList<ParticipantCriteria> Participants { get; set; }
        [JsonProperty(PropertyName = "catalogCode")]
        public string CatalogCode { get; set; }
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }
        [JsonProperty(PropertyName = "categoryCode")]
        public string CategoryCode { get; set; }
        [JsonProperty(PropertyName = "departmentCode")]
        public string DepartmentCode { get; set; }
        [JsonProperty(PropertyName = "ratingCode")]
        public string RatingCode { get; set; }
        [JsonProperty(PropertyName = "keyword")]
        public string Keyword { get; set; }
        /// <summary>
        /// The price bounds are nullable doubles, so either bound can be left unset.
        /// </summary>
        [JsonProperty(PropertyName = "maxPrice")]
        public double? MaxPrice { get; set; }
        [JsonProperty(PropertyName = "minPrice")]
        public double? MinPrice { get; set; }
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }
        /// <summary>
        /// Validate never touches Parameters, and ProductRequestParameters defines no Validate of
        /// its own.
        /// </summary>
        [JsonProperty(PropertyName = "parameters")]
        public ProductRequestParameters Parameters { get; set; }

        public virtual void Validate()
        {
            if (Origin == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Origin");
            }
            if (Origin != null)
            {
                // Together with the MinLength check below, this makes Origin exactly three
                // characters long: "AB" fails MinLength, "ABCD" fails MaxLength and "ABC" passes.
                if (Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
                if (Origin.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 3);
                }
            }
            // Destination is optional, but when it is present the same exact three-character rule
            // applies.
            if (Destination != null)
            {
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                if (Destination.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 3);
                }
            }
            if (Participants != null)
            {
                // Participants are checked after Origin and Destination, so a bad route code is
                // reported before any problem with a participant.
                foreach (var element in Participants)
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
