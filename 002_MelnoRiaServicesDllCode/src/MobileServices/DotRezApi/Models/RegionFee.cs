namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public partial class RegionFee
    {
        /// <summary>
        /// Initializes a new instance of the RegionFee class.
        /// </summary>
        public RegionFee()
        {
          // All members start null; Validate accepts that, since RegionFee has no required fields.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the RegionFee class.
        /// </summary>
        /// <param name="countryCode">Transaction to be processed will use the
        /// item passed in here.</param>
        /// <param name="deducted">Describes whether the fee IS or IS NOT
        /// deducted from the sales amount on refund.</param>
        /// <param name="deductionType">Describes the deduction type (Amount or
        /// Percent, for instance) associated with the fee.</param>
        public RegionFee(int? controlLimit = default(int?), string countryCode = null , bool? deducted = default(bool?), string deductionType = null , string defaultCurrencyCode = null , string directionality = null , System.DateTime? discontinueDate = default(System.DateTime?), int? feeOptionNumber = default(int?), double? ratePercent = default(double?), string regionCode = null , RegionFeeBaggage baggage = default(RegionFeeBaggage), long? id = default(long?), IList<RegionRate> regionRates = default(IList<RegionRate>), string regionType = null , System.DateTime? releaseDate = default(System.DateTime?), string travelCountryCode = null , System.DateTime? travelDiscontinueDate = default(System.DateTime?), string travelRegionCode = null , string travelRegionType = null , System.DateTime? travelReleaseDate = default(System.DateTime?), string travelSegmentIndicator = null )
        {
            // The constructor assigns every argument as given and runs no range or length checks.
            ControlLimit = controlLimit;
            CountryCode = countryCode;
            Deducted = deducted;
            DeductionType = deductionType;
            DefaultCurrencyCode = defaultCurrencyCode;
            Directionality = directionality;
            DiscontinueDate = discontinueDate;
            FeeOptionNumber = feeOptionNumber;
            // RatePercent is a double, so values such as 0.1 are stored in binary floating point
            // and may not be exact when summed.
            RatePercent = ratePercent;
            RegionCode = regionCode;
            Baggage = baggage;
            Id = id;
            RegionRates = regionRates;
            RegionType = regionType;
            ReleaseDate = releaseDate;
            TravelCountryCode = travelCountryCode;
            TravelDiscontinueDate = travelDiscontinueDate;
            TravelRegionCode = travelRegionCode;
            TravelRegionType = travelRegionType;
            TravelReleaseDate = travelReleaseDate;
            TravelSegmentIndicator = travelSegmentIndicator;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "controlLimit")]
        public int? ControlLimit { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets describes whether the fee IS or IS NOT deducted from
        /// the sales amount on refund.
        /// </summary>
        [JsonProperty(PropertyName = "deducted")]
        public bool? Deducted { get; set; }

        /// <summary>
        /// Gets or sets describes the deduction type (Amount or Percent, for
        /// instance) associated with the fee.
        /// </summary>
        [JsonProperty(PropertyName = "deductionType")]
        public string DeductionType { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "defaultCurrencyCode")]
        public string DefaultCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "directionality")]
        public string Directionality { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "discontinueDate")]
        public System.DateTime? DiscontinueDate { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "feeOptionNumber")]
        public int? FeeOptionNumber { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "ratePercent")]
        public double? RatePercent { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "regionCode")]
        public string RegionCode { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "baggage")]
        public RegionFeeBaggage Baggage { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "regionRates")]
        public IList<RegionRate> RegionRates { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "regionType")]
        public string RegionType { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "releaseDate")]
        public System.DateTime? ReleaseDate { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "travelCountryCode")]
        public string TravelCountryCode { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "travelDiscontinueDate")]
        public System.DateTime? TravelDiscontinueDate { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "travelRegionCode")]
        public string TravelRegionCode { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "travelRegionType")]
        public string TravelRegionType { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "travelReleaseDate")]
        public System.DateTime? TravelReleaseDate { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "travelSegmentIndicator")]
        public string TravelSegmentIndicator { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // DefaultCurrencyCode allows up to 3 characters; a 4-character value throws MaxLength.
            if (DefaultCurrencyCode != null)
            {
                if (DefaultCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DefaultCurrencyCode", 3);
                }
                if (DefaultCurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DefaultCurrencyCode", 0);
                }
            }
            // RegionCode and TravelRegionCode both allow up to 5 characters.
            if (RegionCode != null)
            {
                if (RegionCode.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RegionCode", 5);
                }
                if (RegionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RegionCode", 0);
                }
            }
            // Each non-null RegionRate is validated in order, so one rate with a null RegionCode
            // fails the whole fee.
            if (RegionRates != null)
            {
                foreach (var element in RegionRates)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (TravelRegionCode != null)
            {
                if (TravelRegionCode.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "TravelRegionCode", 5);
                }
                if (TravelRegionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "TravelRegionCode", 0);
                }
            }
        }
    }
}
