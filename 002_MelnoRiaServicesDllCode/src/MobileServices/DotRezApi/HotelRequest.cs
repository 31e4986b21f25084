namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Models;

    /// <summary>
    /// Represents a complete request to be used when searching hotels.
    /// </summary>
    public partial class HotelRequest
    {
        /// <summary>
        /// Initializes a new instance of the HotelRequest class.
        /// </summary>
        public HotelRequest()
        {
            // The parameterless constructor leaves Station and Participants null, so Validate
            // fails until both are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the HotelRequest class.
        /// </summary>
        public HotelRequest(string station, System.DateTime beginDate, System.DateTime endDate, System.Collections.Generic.IList<ParticipantCriteria> participants, string vendorCode = default(string), string companyCode = default(string), string cultureCode = default(string), string discountCode = default(string), string sort = default(string), string promotionCode = default(string), string countryCode = default(string), string catalogCode = default(string), string currencyCode = default(string), string categoryCode = default(string), string departmentCode = default(string), string ratingCode = default(string), string keyword = default(string), double? maxPrice = default(double?), double? minPrice = default(double?), int? quantity = default(int?), HotelRequestParameters parameters = default(HotelRequestParameters))
        {
            // Values are stored without checks. Nothing here verifies that EndDate comes after
            // BeginDate.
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
            // Called after assignment so partial defaults can take the supplied values into
            // account.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set the 3 character airport code where the hotel is located.
        /// </summary>
        [JsonProperty(PropertyName = "station")]
        public string Station { get; set; }

        /// <summary>
        /// Get or set the 3 character vendor code.
        /// </summary>
        [JsonProperty(PropertyName = "vendorCode")]
        public string VendorCode { get; set; }

        /// <summary>
        /// Get or set the 3 character organization code. Used to designate which business
        /// should receive revenue.
        /// </summary>
        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }

        /// <summary>
        /// Get or set the stay start date.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime BeginDate { get; set; }

        /// <summary>
        /// Get or set the 5 letter culture code to apply to the reservation.
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Get or set the discount code to get contracted rates.
        /// </summary>
        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }

        /// <summary>
        /// Get or set the stay end date.
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime EndDate { get; set; }

        /// <summary>
        /// Get or set the sort property.
        /// </summary>
        [JsonProperty(PropertyName = "sort")]
        public string Sort { get; set; }

        /// <summary>
        /// Get or set the promotion code.
        /// </summary>
        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }

        /// <summary>
        /// Required list of participant criteria. Validate rejects null but accepts an empty list
        /// and skips null entries.
        /// </summary>
        [JsonProperty(PropertyName = "participants")]
        public System.Collections.Generic.IList<ParticipantCriteria> Participants { get; set; }

        /// <summary>
        /// Get or set the 3 character location code. Hotels are always associated with a
        /// specific country.
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Get or set the 3 character catalog code.
        /// </summary>
        [JsonProperty(PropertyName = "catalogCode")]
        public string CatalogCode { get; set; }

        /// <summary>
        /// Get or set the currency to use when requesting rates.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Get or set the category code.
        /// </summary>
        [JsonProperty(PropertyName = "categoryCode")]
        public string CategoryCode { get; set; }

        /// <summary>
        /// Get or set the department code.
        /// </summary>
        [JsonProperty(PropertyName = "departmentCode")]
        public string DepartmentCode { get; set; }

        /// <summary>
        /// Get or set the rating code.
        /// </summary>
        [JsonProperty(PropertyName = "ratingCode")]
        public string RatingCode { get; set; }

        /// <summary>
        /// The keyword would be the name of a building or a neighborhood. Free-form text.
        /// </summary>
        [JsonProperty(PropertyName = "keyword")]
        public string Keyword { get; set; }

        /// <summary>
        /// Get or set the maximum daily rate (nightly rate) the guest is willing to pay.
        /// </summary>
        [JsonProperty(PropertyName = "maxPrice")]
        public double? MaxPrice { get; set; }

        /// <summary>
        /// Get or set the minimum daily rate (nightly rate) the guest is willing to pay.
        /// </summary>
        [JsonProperty(PropertyName = "minPrice")]
        public double? MinPrice { get; set; }

        /// <summary>
        /// Get or set the number of room inventory units to hold.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }

        /// <summary>
        /// Optional custom parameter bag, serialized under "parameters". It is not validated.
        /// </summary>
        [JsonProperty(PropertyName = "parameters")]
        public HotelRequestParameters Parameters { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Null checks come before the length checks, so a missing field reports CannotBeNull
            // rather than a length error.
            if (Station == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Station");
            }
            if (Participants == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Participants");
            }
            // Together with the next check, this means Station must be exactly 3 characters. For
            // example, "JFK" passes while "JF" and "JFKX" fail.
            if (Station != null)
            {
                if (Station.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Station", 3);
                }
            }
            // This second null guard is always true here, because a null Station already threw
            // above.
            if (Station != null)
            {
                if (Station.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Station", 3);
                }
            }
            // Null elements are skipped rather than rejected. The first invalid participant throws
            // and stops validation.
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
