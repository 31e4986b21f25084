using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The tools tat can be used to filter the list of passenger's baggage sizes
    /// to be returned by the aggegate based on the equipment suffix provided.
    /// </summary>
    public class EquipmentFilter
    {
        /// <summary>
        /// Initializes a new instance of the EquipmentFilter class.
        /// </summary>
        public EquipmentFilter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the EquipmentFilter class.
        /// </summary>
        /// <param name="equipmentType">Type of equipment that is attached to
        /// the transport product such as a Boeing 777, Boeing 788, and so on.
        /// The available types are represented by the Universal Aircraft Type
        /// Codes - IATA code list 106.</param>
        /// <param name="equipmentTypeSuffix">The suffix of the transport
        /// equipment type.</param>
        public EquipmentFilter(string equipmentType, string equipmentTypeSuffix)
        {
            // Both arguments are required by this constructor, and Validate rejects either one
            // when null.
            EquipmentType = equipmentType;
            EquipmentTypeSuffix = equipmentTypeSuffix;
        }

        /// <summary>
        /// Gets or sets type of equipment that is attached to the transport
        /// product such as a Boeing 777, Boeing 788, and so on.  The available
        /// types are represented by the Universal Aircraft Type Codes - IATA
        /// code list 106.
        /// </summary>
        [JsonProperty(PropertyName = "equipmentType")]
        public string EquipmentType { get; set; }

        /// <summary>
        /// Gets or sets the suffix of the transport equipment type.
        /// </summary>
        [JsonProperty(PropertyName = "equipmentTypeSuffix")]
        public string EquipmentTypeSuffix { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both null checks run before the length checks, so a missing type is reported ahead
            // of a missing suffix.
            if (EquipmentType == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "EquipmentType");
            }
            if (EquipmentTypeSuffix == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "EquipmentTypeSuffix");
            }
            if (EquipmentType != null)
            {
                // Each value may be at most 3 characters, so "777" passes and "7777" throws; an
                // empty string passes both checks.
                if (EquipmentType.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "EquipmentType", 3);
                }
                if (EquipmentType.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "EquipmentType", 0);
                }
            }
            if (EquipmentTypeSuffix != null)
            {
                if (EquipmentTypeSuffix.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "EquipmentTypeSuffix", 3);
                }
                if (EquipmentTypeSuffix.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "EquipmentTypeSuffix", 0);
                }
            }
        }
    }
}
