using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class Availability
    {
        /// <summary>
        /// Initializes a new instance of the Availability class.
        /// </summary>
        public Availability()
        {
            // The parameterless constructor leaves all fields null, and Validate accepts that.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Availability class.
        /// </summary>
        /// <param name="trips">Gets or sets the trips that meet
        /// the availability search criteria</param>
        /// <param name="faresAvailable">Gets or sets a lookup of
        /// fares available for the specified passenger count or
        /// type, key by the passenger type/// Valid values are
        /// Adult, Child, InfantLap</param>
        /// <param name="currencyCode">Gets or sets the ISO
        /// currency code associated with the availability
        /// prices</param>
        /// <param name="includeTaxesAndFees">Gets or sets a value
        /// indicating whether the prices include taxes and
        /// fees</param>
        public Availability(System.Collections.Generic.IList<Trip> trips = default(System.Collections.Generic.IList<Trip>), AvailabilityFaresAvailable faresAvailable = default(AvailabilityFaresAvailable), string currencyCode = default(string), bool? includeTaxesAndFees = default(bool?))
        {
            // The trips list is kept by reference, not copied.
            Trips = trips;
            FaresAvailable = faresAvailable;
            CurrencyCode = currencyCode;
            // IncludeTaxesAndFees is nullable, so unset is distinct from false.
            IncludeTaxesAndFees = includeTaxesAndFees;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the trips that meet the availability search
        /// criteria
        /// </summary>
        [JsonProperty(PropertyName = "trips")]
        public System.Collections.Generic.IList<Trip> Trips { get; set; }

        /// <summary>
        /// Gets or sets a lookup of fares available for the specified
        /// passenger count or type, key by the passenger
        /// type/// Valid values are Adult, Child, InfantLap
        /// </summary>
        [JsonProperty(PropertyName = "faresAvailable")]
        public AvailabilityFaresAvailable FaresAvailable { get; set; }

        /// <summary>
        /// Gets or sets the ISO currency code associated with the
        /// availability prices
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the prices include
        /// taxes and fees
        /// </summary>
        [JsonProperty(PropertyName = "includeTaxesAndFees")]
        public bool? IncludeTaxesAndFees { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Each trip is validated in order, and the first failure stops the loop. Null entries
            // are skipped.
            if (Trips != null)
            {
                foreach (var element in Trips)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // The fares lookup is checked only when present.
            if (FaresAvailable != null)
            {
                FaresAvailable.Validate();
            }
            // The currency check runs last, so a failing trip or fare is reported before a bad
            // currency.
            if (CurrencyCode != null)
            {
                // The limit here is 17 characters, not the 3 used by the request models. For
                // example, an 18-character value fails.
                if (CurrencyCode.Length > 17)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 17);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}
