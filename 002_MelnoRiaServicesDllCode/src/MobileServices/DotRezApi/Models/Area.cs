using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class Area
    {
        /// <summary>
        /// Initializes a new instance of the Area class.
        /// </summary>
        public Area()
        {
            // With the parameterless constructor every field is null, and Validate accepts that.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Area class.
        /// </summary>
        /// <param name="areaCode">The area code.</param>
        /// <param name="description">The area
        /// description.</param>
        /// <param name="name">The area name.</param>
        /// <param name="zones">The area zones.</param>
        public Area(string areaCode = default(string), string description = default(string), string name = default(string), System.Collections.Generic.IList<Zone> zones = default(System.Collections.Generic.IList<Zone>))
        {
            // All four fields are optional. Each string is checked only when it is non-null.
            AreaCode = areaCode;
            Description = description;
            Name = name;
            // The zones list is kept by reference, not copied.
            Zones = zones;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the area code.
        /// </summary>
        [JsonProperty(PropertyName = "areaCode")]
        public string AreaCode { get; set; }

        /// <summary>
        /// Gets or sets the area description.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the area name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the area zones.
        /// </summary>
        [JsonProperty(PropertyName = "zones")]
        public System.Collections.Generic.IList<Zone> Zones { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // AreaCode, when present, must be 1 to 3 characters long.
            if (AreaCode != null)
            {
                // For example, "ABCD" is 4 characters and fails as MaxLength.
                if (AreaCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AreaCode", 3);
                }
                // An empty AreaCode is rejected, unlike an empty Description or Name.
                if (AreaCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AreaCode", 1);
                }
            }
            // Description is limited to 128 characters. An empty description passes.
            if (Description != null)
            {
                if (Description.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Description", 128);
                }
                if (Description.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Description", 0);
                }
            }
            // Name is limited to 64 characters. An empty name passes.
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
            // Each zone is validated in list order, and the first failure stops the loop. Null
            // entries in the list are skipped without error.
            if (Zones != null)
            {
                foreach (var element in Zones)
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
