/*
 * Holds one ticket's five string values mapped to JSON keys, and Validate checks the two
 * ticket-number fields before the object is used. The full constructor chains to the empty one and
 * assigns each argument unchecked, so an over-long value is only caught when Validate is called.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Ticket
    /// </summary>
    public class Ticket
    {
        /// <summary>
        /// Initializes a new instance of the Ticket class.
        /// </summary>
        public Ticket()
        {
        }
        /// <summary>
        /// Initializes a new instance of the Ticket class.
        /// </summary>
        public Ticket(string ticketNumber = default(string), string infantTicketNumber = default(string), string ticketIndicator = default(string), string ticketStatus = default(string), string passengerKey = default(string))
            : this()
        {
            TicketNumber = ticketNumber;
            InfantTicketNumber = infantTicketNumber;
            TicketIndicator = ticketIndicator;
            TicketStatus = ticketStatus;
            PassengerKey = passengerKey;
        }

        [JsonProperty(PropertyName = "ticketNumber")]
        public string TicketNumber { get; set; }

        [JsonProperty(PropertyName = "infantTicketNumber")]
        public string InfantTicketNumber { get; set; }

        [JsonProperty(PropertyName = "ticketIndicator")]
        public string TicketIndicator { get; set; }

        [JsonProperty(PropertyName = "ticketStatus")]
        public string TicketStatus { get; set; }

        /// <summary>
        /// PassengerKey, TicketIndicator and TicketStatus are not checked by Validate, so any value
        /// or null is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null ticket number passes, since only a present value is length-checked: for
            // example, a 15-character value fails the first test with MaxLength 14, while 14
            // characters pass.
            if (TicketNumber != null)
            {
                if (TicketNumber.Length > 14)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "TicketNumber", 14);
                }
                if (TicketNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "TicketNumber", 0);
                }
            }
            // The infant number follows the same rule on its own, and because the ticket number is
            // checked first, the first failing field is the one reported.
            if (InfantTicketNumber != null)
            {
                if (InfantTicketNumber.Length > 14)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "InfantTicketNumber", 14);
                }
                if (InfantTicketNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "InfantTicketNumber", 0);
                }
            }
        }
    }
}
