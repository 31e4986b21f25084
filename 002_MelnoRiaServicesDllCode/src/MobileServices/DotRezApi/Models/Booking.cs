namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a booking retrieved from the booking manager.
    /// </summary>
    public partial class Booking
    {
        /// <summary>
        /// Initializes a new instance of the Booking class.
        /// </summary>
        public Booking()
        {
            // Every reference property stays null until it is set or filled by deserialization.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Booking class.
        /// </summary>
        public Booking(string bookingKey = default(string), string recordLocator = default(string), string currencyCode = default(string), string systemCode = default(string), string groupName = default(string), BookingRecordLocators locators = default(BookingRecordLocators), BookingInfo info = default(BookingInfo), BookingSales sales = default(BookingSales), TypeOfSale typeOfSale = default(TypeOfSale), BookingHold hold = default(BookingHold), BookingPriceBreakdown breakdown = default(BookingPriceBreakdown), ReceivedByInfo receivedBy = default(ReceivedByInfo), BookingContacts contacts = default(BookingContacts), BookingPassengers passengers = default(BookingPassengers), IList<Journey> journeys = default(IList<Journey>), IList<BookingComment> comments = default(IList<BookingComment>), IList<BookingQueueInfo> queues = default(IList<BookingQueueInfo>), IList<BookingHistory> history = default(IList<BookingHistory>), IList<Payment> payments = default(IList<Payment>), BookingAddOns addOns = default(BookingAddOns))
        {
            // All twenty values are stored as passed, and the list arguments are kept by
            // reference.
            BookingKey = bookingKey;
            RecordLocator = recordLocator;
            CurrencyCode = currencyCode;
            SystemCode = systemCode;
            GroupName = groupName;
            Locators = locators;
            Info = info;
            Sales = sales;
            TypeOfSale = typeOfSale;
            Hold = hold;
            Breakdown = breakdown;
            ReceivedBy = receivedBy;
            Contacts = contacts;
            Passengers = passengers;
            Journeys = journeys;
            Comments = comments;
            Queues = queues;
            History = history;
            Payments = payments;
            AddOns = addOns;
            // CustomInit runs last, so any defaults it sets override the constructor arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the booking key.
        /// </summary>
        [JsonProperty(PropertyName = "bookingKey")]
        public string BookingKey { get; set; }

        /// <summary>
        /// Gets or sets the 6-circled record locator of the booking.
        /// </summary>
        [JsonProperty(PropertyName = "recordLocator")]
        public string RecordLocator { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the system code.
        /// </summary>
        [JsonProperty(PropertyName = "systemCode")]
        public string SystemCode { get; set; }

        /// <summary>
        /// Gets or sets the group name.
        /// </summary>
        [JsonProperty(PropertyName = "groupName")]
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets locators for the booking.
        /// </summary>
        [JsonProperty(PropertyName = "locators")]
        public BookingRecordLocators Locators { get; set; }

        /// <summary>
        /// Gets or sets information related to a booking.
        /// </summary>
        [JsonProperty(PropertyName = "info")]
        public BookingInfo Info { get; set; }

        /// <summary>
        /// Gets or sets sales amounts for the booking.
        /// </summary>
        [JsonProperty(PropertyName = "sales")]
        public BookingSales Sales { get; set; }

        /// <summary>
        /// Gets or sets a booking's type of sale.
        /// </summary>
        [JsonProperty(PropertyName = "typeOfSale")]
        public TypeOfSale TypeOfSale { get; set; }

        /// <summary>
        /// Gets or sets information related to a booking hold.
        /// </summary>
        [JsonProperty(PropertyName = "hold")]
        public BookingHold Hold { get; set; }

        /// <summary>
        /// Gets or sets breakdown of amounts of booking.
        /// </summary>
        [JsonProperty(PropertyName = "breakdown")]
        public BookingPriceBreakdown Breakdown { get; set; }

        /// <summary>
        /// Gets or sets information related to a booking's sales and hold.
        /// </summary>
        [JsonProperty(PropertyName = "receivedBy")]
        public ReceivedByInfo ReceivedBy { get; set; }

        /// <summary>
        /// Gets or sets contact information for the booking.
        /// </summary>
        [JsonProperty(PropertyName = "contacts")]
        public BookingContacts Contacts { get; set; }

        /// <summary>
        /// Gets or sets passengers to be included in the booking.
        /// </summary>
        [JsonProperty(PropertyName = "passengers")]
        public BookingPassengers Passengers { get; set; }

        /// <summary>
        /// Gets or sets journeys to be included in the booking.
        /// </summary>
        [JsonProperty(PropertyName = "journeys")]
        public IList<Journey> Journeys { get; set; }

        /// <summary>
        /// Gets or sets comments for the booking.
        /// </summary>
        [JsonProperty(PropertyName = "comments")]
        public IList<BookingComment> Comments { get; set; }

        /// <summary>
        /// Gets or sets queues for the booking.
        /// </summary>
        [JsonProperty(PropertyName = "queues")]
        public IList<BookingQueueInfo> Queues { get; set; }

        /// <summary>
        /// Gets or sets history for the booking.
        /// </summary>
        [JsonProperty(PropertyName = "history")]
        public IList<BookingHistory> History { get; set; }

        /// <summary>
        /// Gets or sets gets or sets the payments.
        /// </summary>
        [JsonProperty(PropertyName = "payments")]
        public IList<Payment> Payments { get; set; }

        /// <summary>
        /// Gets or sets booking add-ons.
        /// </summary>
        [JsonProperty(PropertyName = "addOns")]
        public BookingAddOns AddOns { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Validation checks the top-level string lengths first and then walks the nested
            // objects. The first failure throws and ends the walk.
            if (RecordLocator != null)
            {
                // The limit is 12 characters, although the property comment mentions a 6-character
                // record locator. An empty string passes.
                if (RecordLocator.Length > 12)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RecordLocator", 12);
                }
                // String.Length is never negative, so these MinLength checks with a minimum of 0
                // never throw, here and in the blocks below.
                if (RecordLocator.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RecordLocator", 0);
                }
            }
            if (CurrencyCode != null)
            {
                // CurrencyCode may be up to 3 characters; for example "USD" passes and "USDX"
                // throws.
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
            if (SystemCode != null)
            {
                // SystemCode follows the same limit of 3 characters.
                if (SystemCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SystemCode", 3);
                }
                if (SystemCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SystemCode", 0);
                }
            }
            if (Locators != null)
            {
                Locators.Validate();
            }
            if (Info != null)
            {
                Info.Validate();
            }
            if (Sales != null)
            {
                Sales.Validate();
            }
            if (TypeOfSale != null)
            {
                TypeOfSale.Validate();
            }
            // Hold and Breakdown are not validated here, and BookingHold as shown defines no
            // Validate method.
            if (ReceivedBy != null)
            {
                ReceivedBy.Validate();
            }
            if (Contacts != null)
            {
                Contacts.Validate();
            }
            if (Passengers != null)
            {
                Passengers.Validate();
            }
            if (Journeys != null)
            {
                // In each of the collections below, null elements are skipped; only the non-null
                // entries are validated.
                foreach (var element in Journeys)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Comments != null)
            {
                // Each comment is checked against the 1024-character text limit in
                // BookingComment.Validate.
                foreach (var element1 in Comments)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
            if (Queues != null)
            {
                foreach (var element2 in Queues)
                {
                    if (element2 != null)
                    {
                        element2.Validate();
                    }
                }
            }
            if (History != null)
            {
                // Each history entry enforces the 64-character ReceivedBy limit and the
                // 20-character ReceivedByReference limit.
                foreach (var element3 in History)
                {
                    if (element3 != null)
                    {
                        element3.Validate();
                    }
                }
            }
            if (Payments != null)
            {
                foreach (var element4 in Payments)
                {
                    if (element4 != null)
                    {
                        element4.Validate();
                    }
                }
            }
            if (AddOns != null)
            {
                // AddOns is validated last, so it is checked only when every earlier check has
                // passed.
                AddOns.Validate();
            }
        }
    }
}
