using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Zone
    /// </summary>
    public partial class Zone
    {
        /// <summary>
        /// Initializes a new instance of the Zone class.
        /// </summary>
        public Zone()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Zone class.
        /// </summary>
        public Zone(string areaCode, string zoneCode, string name = default(string), IList<SubZone> subZones = default(IList<SubZone>))
        {
            // The constructor requires areaCode and zoneCode by signature but does not check them;
            // Validate does.
            AreaCode = areaCode;
            Name = name;
            SubZones = subZones;
            ZoneCode = zoneCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets areaCode
        /// </summary>
        [JsonProperty(PropertyName = "areaCode")]
        public string AreaCode { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets subZones
        /// </summary>
        [JsonProperty(PropertyName = "subZones")]
        public IList<SubZone> SubZones { get; set; }

        /// <summary>
        /// Gets or sets zoneCode
        /// </summary>
        [JsonProperty(PropertyName = "zoneCode")]
        public string ZoneCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Area and zone codes are required and checked in this order before any length check.
            if (AreaCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "AreaCode");
            }
            if (ZoneCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ZoneCode");
            }
            // An area code must be one to three characters, so an empty string throws.
            if (AreaCode != null)
            {
                if (AreaCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AreaCode", 3);
                }
                if (AreaCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AreaCode", 1);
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
            // Null entries in SubZones are skipped rather than rejected; every other sub-zone is
            // validated, and the first failure stops the loop.
            if (SubZones != null)
            {
                foreach (var element in SubZones)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // The zone code is checked after the sub-zones, so a sub-zone error is reported before
            // a bad zone code.
            if (ZoneCode != null)
            {
                // A zone code must be one or two characters; "" and "ABC" both throw.
                if (ZoneCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ZoneCode", 2);
                }
                if (ZoneCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ZoneCode", 1);
                }
            }
        }
    }
}
