namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the segment of a boarding pass.
    /// </summary>
    public partial class BoardingPassSegment
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassSegment class.
        /// </summary>
        public BoardingPassSegment()
        {
            // Designator has a private setter, so an instance made with this constructor gets a
            // designator only from JSON deserialization or from the other constructor.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BoardingPassSegment class.
        /// </summary>
        public BoardingPassSegment(BoardingPassTransportationDesignator designator = default(BoardingPassTransportationDesignator), string transportationName = default(string), string departureGate = default(string), System.DateTime? boardingTime = default(System.DateTime?), string type = default(string), bool? international = default(bool?), string ticketNumber = default(string), string infantTicketNumber = default(string), string ticketIndicator = default(string), string cabinOfService = default(string), string classOfService = default(string), string externalClassOfService = default(string), string fareClassName = default(string), string productClassName = default(string), string externalRecordLocator = default(string), BoardingPassProgram program = default(BoardingPassProgram), bool? hasInfant = default(bool?), TransportationIdentifier identifier = default(TransportationIdentifier), IList<BoardingPassLeg> legs = default(IList<BoardingPassLeg>), BoardingPassTransportationIdentifier externalIdentifier = default(BoardingPassTransportationIdentifier))
        {
            // This constructor is the only way code can set Designator, because its setter is
            // private.
            Designator = designator;
            TransportationName = transportationName;
            DepartureGate = departureGate;
            BoardingTime = boardingTime;
            Type = type;
            International = international;
            TicketNumber = ticketNumber;
            InfantTicketNumber = infantTicketNumber;
            TicketIndicator = ticketIndicator;
            CabinOfService = cabinOfService;
            ClassOfService = classOfService;
            ExternalClassOfService = externalClassOfService;
            FareClassName = fareClassName;
            ProductClassName = productClassName;
            ExternalRecordLocator = externalRecordLocator;
            Program = program;
            HasInfant = hasInfant;
            Identifier = identifier;
            // The legs list is stored by reference and is not copied.
            Legs = legs;
            ExternalIdentifier = externalIdentifier;
            // CustomInit runs last, so any defaults it sets override the arguments above.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets the designator.
        /// </summary>
        [JsonProperty(PropertyName = "designator")]
        public BoardingPassTransportationDesignator Designator { get; private set; }

        /// <summary>
        /// Gets or sets the name of the transportation.
        /// </summary>
        [JsonProperty(PropertyName = "transportationName")]
        public string TransportationName { get; set; }

        /// <summary>
        /// Gets or sets the departure gate.
        /// </summary>
        [JsonProperty(PropertyName = "departureGate")]
        public string DepartureGate { get; set; }

        /// <summary>
        /// Gets or sets the boarding time.
        /// </summary>
        [JsonProperty(PropertyName = "boardingTime")]
        public System.DateTime? BoardingTime { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether segment is for international
        /// transportation.
        /// </summary>
        [JsonProperty(PropertyName = "international")]
        public bool? International { get; set; }

        /// <summary>
        /// Gets or sets the ticket number.
        /// </summary>
        [JsonProperty(PropertyName = "ticketNumber")]
        public string TicketNumber { get; set; }

        /// <summary>
        /// Gets or sets the infant ticket number.
        /// </summary>
        [JsonProperty(PropertyName = "infantTicketNumber")]
        public string InfantTicketNumber { get; set; }

        /// <summary>
        /// Gets or sets the ticket indicator.
        /// </summary>
        [JsonProperty(PropertyName = "ticketIndicator")]
        public string TicketIndicator { get; set; }

        /// <summary>
        /// Gets or sets the cabin of service.
        /// </summary>
        [JsonProperty(PropertyName = "cabinOfService")]
        public string CabinOfService { get; set; }

        /// <summary>
        /// Gets or sets the class of service.
        /// </summary>
        [JsonProperty(PropertyName = "classOfService")]
        public string ClassOfService { get; set; }

        /// <summary>
        /// Gets or sets the external class of service.
        /// </summary>
        [JsonProperty(PropertyName = "externalClassOfService")]
        public string ExternalClassOfService { get; set; }

        /// <summary>
        /// Gets or sets the fare class name.
        /// </summary>
        [JsonProperty(PropertyName = "fareClassName")]
        public string FareClassName { get; set; }

        /// <summary>
        /// Gets or sets the product class name.
        /// </summary>
        [JsonProperty(PropertyName = "productClassName")]
        public string ProductClassName { get; set; }

        /// <summary>
        /// Gets or sets the external record locator.
        /// </summary>
        [JsonProperty(PropertyName = "externalRecordLocator")]
        public string ExternalRecordLocator { get; set; }

        /// <summary>
        /// Gets or sets the program.
        /// </summary>
        [JsonProperty(PropertyName = "program")]
        public BoardingPassProgram Program { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether segment has infant.
        /// </summary>
        [JsonProperty(PropertyName = "hasInfant")]
        public bool? HasInfant { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [JsonProperty(PropertyName = "identifier")]
        public TransportationIdentifier Identifier { get; set; }

        /// <summary>
        /// Gets or sets the legs.
        /// </summary>
        [JsonProperty(PropertyName = "legs")]
        public IList<BoardingPassLeg> Legs { get; set; }

        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        [JsonProperty(PropertyName = "externalIdentifier")]
        public BoardingPassTransportationIdentifier ExternalIdentifier { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only the nested objects are validated here; the ticket numbers, class codes and
            // record locator strings have no length checks in this class.
            if (Designator != null)
            {
                // Designator.Validate enforces the three-character limits on Origin and
                // Destination.
                Designator.Validate();
            }
            if (Identifier != null)
            {
                Identifier.Validate();
            }
            if (Legs != null)
            {
                // Null legs are skipped rather than rejected.
                foreach (var element in Legs)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // ExternalIdentifier is validated only when it is present, but once present its
            // Identifier and CarrierCode must both be non-null.
            if (ExternalIdentifier != null)
            {
                ExternalIdentifier.Validate();
            }
        }
    }
}
