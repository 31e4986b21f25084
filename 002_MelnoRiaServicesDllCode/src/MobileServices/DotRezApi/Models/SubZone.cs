/*
 * Holds one sub-zone record, mapped to and from JSON through Newtonsoft property names, with its
 * area, zone and sub-zone codes, an optional name and the stations configured under it. Validate
 * checks the record in a fixed order and throws a Microsoft.Rest.ValidationException at the first
 * rule broken, so one call reports at most one problem. The required codes are null-checked first,
 * then the name length, then each station, then the two code lengths.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// Geographic area configuration option for stations
    /// </summary>
    public class SubZone
    {
        /// <summary>
        /// Initializes a new instance of the SubZone class.
        /// </summary>
        public SubZone()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SubZone class.
        /// </summary>
        public SubZone(string areaCode, string subZoneCode, string zoneCode, string name = default(string), IList<Station> stations = default(IList<Station>))
        {
            // The optional name and stations default to null, and Validate skips checks on null
            // values, so a sub-zone built with only the three codes passes as long as their
            // lengths fit.
            AreaCode = areaCode;
            Name = name;
            Stations = stations;
            SubZoneCode = subZoneCode;
            ZoneCode = zoneCode;
        }

        /// <summary>
        /// Gets or sets area code
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "areaCode")]
        public string AreaCode { get; set; }

        /// <summary>
        /// Gets or sets name of subzone
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets list of stations configured under the subzone.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "stations")]
        public IList<Station> Stations { get; set; }

        /// <summary>
        /// Gets or sets identification code of the subzone
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subZoneCode")]
        public string SubZoneCode { get; set; }

        /// <summary>
        /// Gets or sets identification code
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "zoneCode")]
        public string ZoneCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Every required code is checked for null before any length rule runs. A sub-zone with
            // a null ZoneCode and a four-character AreaCode therefore fails with CannotBeNull on
            // ZoneCode, not with MaxLength on AreaCode.
            if (AreaCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "AreaCode");
            }
            if (SubZoneCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "SubZoneCode");
            }
            if (ZoneCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "ZoneCode");
            }
            if (AreaCode != null)
            {
                // AreaCode must be 1 to 3 characters. "ABCD" fails MaxLength 3, and an empty
                // string fails MinLength 1, even though it passed the null check above.
                if (AreaCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "AreaCode", 3);
                }
                if (AreaCode.Length < 1)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "AreaCode", 1);
                }
            }
            // Name is optional and is checked only when present, with a limit of 64 characters.
            if (Name != null)
            {
                if (Name.Length > 64)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "Name", 0);
                }
            }
            // Each non-null station is checked by Station.Validate, and any exception it throws
            // propagates out of this method. Null entries in the list are skipped. Stations are
            // checked before the SubZoneCode and ZoneCode lengths, so a bad station is reported
            // even when a code is also too long.
            if (Stations != null)
            {
                foreach (var element in Stations)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (SubZoneCode != null)
            {
                if (SubZoneCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "SubZoneCode", 3);
                }
                if (SubZoneCode.Length < 1)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "SubZoneCode", 1);
                }
            }
            if (ZoneCode != null)
            {
                // ZoneCode allows at most 2 characters, fewer than the other two codes. "E"
                // passes, while "EUR" fails MaxLength 2.
                if (ZoneCode.Length > 2)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "ZoneCode", 2);
                }
                if (ZoneCode.Length < 1)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "ZoneCode", 1);
                }
            }
        }
    }
}
