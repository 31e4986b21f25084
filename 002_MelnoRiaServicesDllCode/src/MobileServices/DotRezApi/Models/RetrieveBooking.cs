namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Search criteria for finding a booking. RecordLocator is required and every other field
    /// narrows the match. Validate checks only nulls and lengths, and checks nothing about format.
    /// </summary>
    public class RetrieveBooking
    {
        /// <summary>
        /// Initializes a new instance of the RetrieveBooking class.
        /// </summary>
        public RetrieveBooking() { }

        /// <summary>
        /// Initializes a new instance of the RetrieveBooking class.
        /// </summary>
        public RetrieveBooking(string recordLocator, string emailAddress = default(string), string destination = default(string), string origin = default(string), string firstName = default(string), string lastName = default(string), string agentName = default(string), string contactCustomerNumber = default(string), string creditCardNumber = default(string), string customerNumber = default(string), RetrieveByDocument document = default(RetrieveByDocument), string flightNumber = default(string), string osTag = default(string), string phoneNumber = default(string), DateTime? osTagEndDate = default(DateTime?), DateTime? osTagStartDate = default(DateTime?), DateTime? departureDate = default(DateTime?))
        {
            RecordLocator = recordLocator;
            EmailAddress = emailAddress;
            Destination = destination;
            Origin = origin;
            FirstName = firstName;
            LastName = lastName;
            AgentName = agentName;
            ContactCustomerNumber = contactCustomerNumber;
            CreditCardNumber = creditCardNumber;
            CustomerNumber = customerNumber;
            Document = document;
            FlightNumber = flightNumber;
            OsTag = osTag;
            PhoneNumber = phoneNumber;
            OsTagEndDate = osTagEndDate;
            OsTagStartDate = osTagStartDate;
            DepartureDate = departureDate;
        }

        /// <summary>
        /// Gets or sets a unique combination of numbers and characters assigned
        /// to a group of reservations.
        /// </summary>
        [JsonProperty(PropertyName = "recordLocator")]
        public string RecordLocator { get; set; }

        /// <summary>
        /// Gets or sets e-mail address as contact information for passenger-
        /// related communications, e.g. send record locator via e-mail, etc.
        /// </summary>
        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets primary destination of itinerary.
        /// </summary>
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets primary origin of itinerary.
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets passengers first name.
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets passengers last name.
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "agentName")]
        public string AgentName { get; set; }

        /// <summary>
        /// Gets or sets allows for retrieving a booking containing a passenger
        /// with matching customer identifier
        /// </summary>
        [JsonProperty(PropertyName = "contactCustomerNumber")]
        public string ContactCustomerNumber { get; set; }

        /// <summary>
        /// Gets or sets the credit card number
        /// </summary>
        [JsonProperty(PropertyName = "creditCardNumber")]
        public string CreditCardNumber { get; set; }

        /// <summary>
        /// Gets or sets identifier for passenger used in association with
        /// Loyalty programs.
        /// </summary>
        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// A nested document lookup. Validate checks it only when it is present.
        /// </summary>
        [JsonProperty(PropertyName = "document")]
        public RetrieveByDocument Document { get; set; }

        [JsonProperty(PropertyName = "flightNumber")]
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets allows retrieving bookings containing a passenger with
        /// matching Outbound System Tag.
        /// </summary>
        [JsonProperty(PropertyName = "osTag")]
        public string OsTag { get; set; }

        /// <summary>
        /// Gets or sets primary telephone number for contacting a passenger for
        /// reservation-specific communications.
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets ending datetime value for needed to restrict Os Tag
        /// matching to a DateTime range.
        /// </summary>
        [JsonProperty(PropertyName = "osTagEndDate")]
        public DateTime? OsTagEndDate { get; set; }

        /// <summary>
        /// Gets or sets beginning datetime value needed to restrict Os Tag
        /// matching to a DateTime range.
        /// </summary>
        [JsonProperty(PropertyName = "osTagStartDate")]
        public DateTime? OsTagStartDate { get; set; }

        /// <summary>
        /// Gets or sets retrieve booking with a flight departure date matching
        /// the passed value
        /// </summary>
        [JsonProperty(PropertyName = "departureDate")]
        public DateTime? DepartureDate { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // RecordLocator is the only field that may not be null. A null value here throws
            // CannotBeNull before any length check runs.
            if (RecordLocator == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "RecordLocator");
            }
            if (RecordLocator != null)
            {
                // At most 12 characters, so a locator of 13 characters is rejected.
                if (RecordLocator.Length > 12)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RecordLocator", 12);
                }
                // A string length is never negative, so the minimum-length checks against zero in
                // this method never throw, and an empty string passes.
                if (RecordLocator.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RecordLocator", 0);
                }
            }
            if (EmailAddress != null)
            {
                // The email address may be up to 266 characters.
                if (EmailAddress.Length > 266)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "EmailAddress", 266);
                }
                if (EmailAddress.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "EmailAddress", 0);
                }
            }
            if (Destination != null)
            {
                // Origin and Destination must be exactly three characters when present. For
                // example, a value of 2 or 4 characters is rejected, while null is allowed.
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                if (Destination.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 3);
                }
            }
            if (Origin != null)
            {
                if (Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
                if (Origin.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 3);
                }
            }
            if (FirstName != null)
            {
                if (FirstName.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FirstName", 32);
                }
                if (FirstName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FirstName", 0);
                }
            }
            if (LastName != null)
            {
                if (LastName.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LastName", 32);
                }
                if (LastName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LastName", 0);
                }
            }
            if (AgentName != null)
            {
                if (AgentName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AgentName", 64);
                }
                if (AgentName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AgentName", 0);
                }
            }
            if (ContactCustomerNumber != null)
            {
                if (ContactCustomerNumber.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ContactCustomerNumber", 20);
                }
                if (ContactCustomerNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ContactCustomerNumber", 0);
                }
            }
            if (CreditCardNumber != null)
            {
                // The card number may be up to 34 characters. Only its length is checked here, not
                // its digits.
                if (CreditCardNumber.Length > 34)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CreditCardNumber", 34);
                }
                if (CreditCardNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CreditCardNumber", 0);
                }
            }
            if (CustomerNumber != null)
            {
                if (CustomerNumber.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CustomerNumber", 20);
                }
                if (CustomerNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CustomerNumber", 0);
                }
            }
            if (Document != null)
            {
                // Any ValidationException from the nested document passes straight up to the
                // caller of this method.
                Document.Validate();
            }
            if (OsTag != null)
            {
                if (OsTag.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "OsTag", 32);
                }
                if (OsTag.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "OsTag", 0);
                }
            }
            if (PhoneNumber != null)
            {
                if (PhoneNumber.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PhoneNumber", 20);
                }
                if (PhoneNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PhoneNumber", 0);
                }
            }
        }
    }
}
