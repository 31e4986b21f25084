/*
 * Holds a numbered, named fee detail with its fee rules, region fees and override settings, mapped
 * to camel-case JSON names through Newtonsoft attributes. Validate checks Number against 0 to
 * 32767, validates each non-null FeeRule, caps Name at 64 characters and then validates each
 * non-null RegionFee. It throws at the first failure, so a bad rule is reported before a bad name.
 */
using System.Collections.Generic;
using System.Runtime;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class FeeDetail
    {
        /// <summary>
        /// Leaves all properties null, and a fully null instance passes Validate.
        /// </summary>
        public FeeDetail() { }

        /// <summary>
        /// The optional arguments are stored unchecked, and the lists are kept by reference rather
        /// than copied.
        /// </summary>
        public FeeDetail(int? number = default(int?), IList<FeeRule> feeRules = default(IList<FeeRule>), string name = default(string), IList<RegionFee> regionFees = default(IList<RegionFee>), string taxApplicationOverride = default(string), string travelComponentOverride = default(string), bool? useOverrides = default(bool?), string feeApplicationOverride = default(string))
        {
            Number = number;
            FeeRules = feeRules;
            Name = name;
            RegionFees = regionFees;
            TaxApplicationOverride = taxApplicationOverride;
            TravelComponentOverride = travelComponentOverride;
            UseOverrides = useOverrides;
            FeeApplicationOverride = feeApplicationOverride;
        }

        /// <summary>
        /// Gets or sets the fee detail number.
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public int? Number { get; set; }

        /// <summary>
        /// Each non-null rule is checked by FeeRule's own Validate. Null entries are skipped.
        /// </summary>
        [JsonProperty(PropertyName = "feeRules")]
        public IList<FeeRule> FeeRules { get; set; }

        /// <summary>
        /// Gets or sets the fee detail name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a list of region fees associated with the fee detail sequence.
        /// </summary>
        [JsonProperty(PropertyName = "regionFees")]
        public IList<RegionFee> RegionFees { get; set; }

        /// <summary>
        /// Validate checks none of the three override strings or UseOverrides.
        /// </summary>
        [JsonProperty(PropertyName = "taxApplicationOverride")]
        public string TaxApplicationOverride { get; set; }

        [JsonProperty(PropertyName = "travelComponentOverride")]
        public string TravelComponentOverride { get; set; }

        [JsonProperty(PropertyName = "useOverrides")]
        public bool? UseOverrides { get; set; }

        [JsonProperty(PropertyName = "feeApplicationOverride")]
        public string FeeApplicationOverride { get; set; }

        public virtual void Validate()
        {
            // The int? comparison is lifted, so a null Number passes. 32768 throws
            // InclusiveMaximum and -1 throws InclusiveMinimum.
            if (Number > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Number", 32767);
            }
            if (Number < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Number", 0);
            }
            if (FeeRules != null)
            {
                foreach (var element in FeeRules)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Name != null)
            {
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
            // Region fees are checked last, so an over-long Name throws before any region fee is
            // looked at.
            if (RegionFees != null)
            {
                foreach (var element1 in RegionFees)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }
}
