namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the ActivitySimpleRequest class
    /// </summary>
    public partial class ActivitySimpleRequest
    {
        public ActivitySimpleRequest() { }
        /// <summary>
        /// Station and BeginDate come first and have no defaults because they are the required
        /// fields; BeginDate is a non-nullable DateTime and is always serialized, as
        /// DateTime.MinValue if never set.
        /// </summary>
        public ActivitySimpleRequest(string station, System.DateTime beginDate, string vendorCode = default(string), string companyCode = default(string), string cultureCode = default(string), string discountCode = default(string), System.DateTime? endDate = default(System.DateTime?), string sort = default(string), string promotionCode = default(string), IList<ParticipantCriteria> participants = default(IList<ParticipantCriteria>), string countryCode = default(string), string catalogCode = default(string), string currencyCode = default(string), string categoryCode = default(string), string departmentCode = default(string), string ratingCode = default(string), string keyword = default(string), double? maxPrice = default(double?), double? minPrice = default(double?), int? quantity = default(int?), ActivitySimpleRequestParameters parameters = default(ActivitySimpleRequestParameters))
        {
            Station = station;
            VendorCode = vendorCode;
            CompanyCode = companyCode;
            BeginDate = beginDate;
            CultureCode = cultureCode;
            DiscountCode = discountCode;
            EndDate = endDate;
            Sort = sort;
            PromotionCode = promotionCode;
            Participants = participants;
            CountryCode = countryCode;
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
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Station value.
        /// </summary>
        [JsonProperty(PropertyName = "station")]
        public string Station { get; set; }

        /// <summary>
        /// Gets or sets the VendorCode value.
        /// </summary>
        [JsonProperty(PropertyName = "vendorCode")]
        public string VendorCode { get; set; }

        /// <summary>
        /// Gets or sets the CompanyCode value.
        /// </summary>
        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }

        /// <summary>
        /// Gets or sets the BeginDate value.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime BeginDate { get; set; }

        /// <summary>
        /// Gets or sets the CultureCode value.
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the DiscountCode value.
        /// </summary>
        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }

        /// <summary>
        /// Gets or sets the EndDate value.
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the Sort value.
        /// </summary>
        [JsonProperty(PropertyName = "sort")]
        public string Sort { get; set; }

        /// <summary>
        /// Gets or sets the PromotionCode value.
        /// </summary>
        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }

        /// <summary>
        /// Gets or sets the Participants value.
        /// </summary>
        [JsonProperty(PropertyName = "participants")]
        public IList<ParticipantCriteria> Participants { get; set; }

        /// <summary>
        /// Gets or sets the CountryCode value.
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets the CatalogCode value.
        /// </summary>
        [JsonProperty(PropertyName = "catalogCode")]
        public string CatalogCode { get; set; }

        /// <summary>
        /// Gets or sets the CurrencyCode value.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the CategoryCode value.
        /// </summary>
        [JsonProperty(PropertyName = "categoryCode")]
        public string CategoryCode { get; set; }

        /// <summary>
        /// Gets or sets the DepartmentCode value.
        /// </summary>
        [JsonProperty(PropertyName = "departmentCode")]
        public string DepartmentCode { get; set; }

        /// <summary>
        /// Gets or sets the RatingCode value.
        /// </summary>
        [JsonProperty(PropertyName = "ratingCode")]
        public string RatingCode { get; set; }

        /// <summary>
        /// Gets or sets the Keyword value.
        /// </summary>
        [JsonProperty(PropertyName = "keyword")]
        public string Keyword { get; set; }

        /// <summary>
        /// Gets or sets the MaxPrice value.
        /// </summary>
        [JsonProperty(PropertyName = "maxPrice")]
        public double? MaxPrice { get; set; }

        /// <summary>
        /// Gets or sets the MinPrice value.
        /// </summary>
        [JsonProperty(PropertyName = "minPrice")]
        public double? MinPrice { get; set; }

        /// <summary>
        /// Gets or sets the Quantity value.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }

        /// <summary>
        /// parameters
        /// </summary>
        [JsonProperty(PropertyName = "parameters")]
        public ActivitySimpleRequestParameters Parameters { get; set; }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
            // Station is required, so a null value fails before the length checks run.
            if (Station == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Station");
            }
            // Station must be exactly three characters: "ABCD" fails the maximum check and "AB"
            // fails the minimum check, while an empty string fails the minimum check because 0 is
            // less than 3.
            if (Station != null)
            {
                if (Station.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Station", 3);
                }
                if (Station.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Station", 3);
                }
            }
            // Each non-null participant criterion is validated; null entries and a null list are
            // both allowed.
            if (Participants != null)
            {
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
