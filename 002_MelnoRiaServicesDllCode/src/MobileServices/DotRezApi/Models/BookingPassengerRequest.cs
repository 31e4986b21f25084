/*
 * Carries one passenger to add to a booking, with an optional discount code and a list of journey
 * SSR requests, all mapped to JSON keys by attribute. Validate requires Passenger, calls the
 * Validate methods of the nested passenger and list entries, and limits DiscountCode to four
 * characters.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class BookingPassengerRequest
    {
        /// <summary>
        /// Initializes a new instance of the BookingPassengerRequest class.
        /// </summary>
        public BookingPassengerRequest()
        {
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPassengerRequest class.
        /// </summary>
        public BookingPassengerRequest(PassengerRequest passenger, string discountCode = default(string), IList<JourneySsrRequest> ssrs = default(IList<JourneySsrRequest>))
        {
            // Passenger is a required constructor parameter, but null is still accepted here; the
            // requirement is enforced only when Validate runs.
            Passenger = passenger;
            DiscountCode = discountCode;
            Ssrs = ssrs;
            // CustomInit runs after the three assignments; the parameterless constructor skips it.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        [JsonProperty(PropertyName = "passenger")]
        public PassengerRequest Passenger { get; set; }

        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }

        [JsonProperty(PropertyName = "ssrs")]
        public IList<JourneySsrRequest> Ssrs { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (Passenger == null)
            {
                // This is thrown before any nested check, so a missing passenger is reported even
                // when other fields are also invalid.
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Passenger");
            }
            if (Passenger != null)
            {
                Passenger.Validate();
            }
            if (DiscountCode != null)
            {
                // Codes of up to four characters pass, including the empty string; "ABCDE" throws
                // MaxLength with limit 4.
                if (DiscountCode.Length > 4)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "DiscountCode", 4);
                }
                if (DiscountCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "DiscountCode", 0);
                }
            }
            if (Ssrs != null)
            {
                // A null list and null entries are skipped. The first entry whose Validate throws
                // stops the loop, so later entries go unchecked.
                foreach (var element in Ssrs)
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
