using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityFareCriteria
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityFareCriteria
        /// class.
        /// </summary>
        public AvailabilityFareCriteria()
        {
            // The parameterless constructor leaves both prices null, and the sign checks accept
            // null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AvailabilityFareCriteria
        /// class.
        /// </summary>
        /// <param name="classControl">Gets or sets the character
        /// used for class of service control filter(i.e. 2
        /// characters starting in position 4 of the fare basis
        /// code)</param>
        /// <param name="maxPrice">Gets or sets the maximum fare
        /// price</param>
        /// <param name="minPrice">Gets or sets the minimum fare
        /// price</param>
        /// <param name="loyalty">Gets or sets the loyalty program
        /// code. Valid values are TakeMeThere, Family,
        /// GuestLounge</param>
        /// <param name="types">Gets or sets the fare types.Valid
        /// values are Standard, Private, Contract, Qualifying,
        /// Award, Corporate, Industry, Hidden, WebPlus,
        /// Pool, Wholesale, VacationPackage, IBE, PAC,
        /// PrivateCrew, PrivateDead, AWDUPG, AWDPOINT, AWDCASH,
        /// CRWUPG, CRWPOINT, MRHUPG, MRHTKT,
        /// FFPUPG</param>
        /// <param name="classes">Gets or sets fare class of
        /// service(s).  </param>
        public AvailabilityFareCriteria(string classControl = default(string), double? maxPrice = default(double?), double? minPrice = default(double?), string loyalty = default(string), System.Collections.Generic.IList<string> types = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> classes = default(System.Collections.Generic.IList<string>))
        {
            // ClassControl is free text with no length rule here.
            ClassControl = classControl;
            // Prices must not be negative when set. Validate enforces this.
            MaxPrice = maxPrice;
            MinPrice = minPrice;
            Loyalty = loyalty;
            // Both lists are kept by reference, not copied.
            Types = types;
            Classes = classes;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the character used for class of service
        /// control filter(i.e. 2 characters starting in position 4 of
        /// the fare basis code)
        /// </summary>
        [JsonProperty(PropertyName = "classControl")]
        public string ClassControl { get; set; }

        /// <summary>
        /// Gets or sets the maximum fare price
        /// </summary>
        [JsonProperty(PropertyName = "maxPrice")]
        public double? MaxPrice { get; set; }

        /// <summary>
        /// Gets or sets the minimum fare price
        /// </summary>
        [JsonProperty(PropertyName = "minPrice")]
        public double? MinPrice { get; set; }

        /// <summary>
        /// Gets or sets the loyalty program code. Valid values are
        /// TakeMeThere, Family, GuestLounge
        /// </summary>
        [JsonProperty(PropertyName = "loyalty")]
        public string Loyalty { get; set; }

        /// <summary>
        /// Gets or sets the fare types.Valid values are Standard,
        /// Private, Contract, Qualifying, Award, Corporate, Industry,
        /// Hidden, WebPlus, Pool, Wholesale, VacationPackage, IBE,
        /// PAC, PrivateCrew, PrivateDead, AWDUPG, AWDPOINT, AWDCASH,
        /// CRWUPG, CRWPOINT, MRHUPG, MRHTKT, FFPUPG
        /// </summary>
        [JsonProperty(PropertyName = "types")]
        public System.Collections.Generic.IList<string> Types { get; set; }

        /// <summary>
        /// Gets or sets fare class of service(s).  /// </summary>
        [JsonProperty(PropertyName = "classes")]
        public System.Collections.Generic.IList<string> Classes { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null MaxPrice makes this comparison false, so an unset price passes. Zero is
            // allowed and -1 fails.
            if (MaxPrice < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MaxPrice", 0);
            }
            // The same rule applies to MinPrice. Nothing compares MinPrice with MaxPrice, so a
            // minimum above the maximum passes.
            if (MinPrice < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MinPrice", 0);
            }
        }
    }
}
