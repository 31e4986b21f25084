namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Linq;

    /// <summary>
    /// Correlates to the modules that together generate a flight departure.
    /// </summary>
    public partial class LegInformation
    {
        /// <summary>
        /// Initializes a new instance of the LegInformation class.
        /// </summary>
        public LegInformation()
        {
          // The parameterless constructor leaves every property null. Json.NET uses it when
          // deserializing and then fills fields by their JsonProperty names.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LegInformation class.
        /// </summary>
        /// <param name="arrivalTerminal">Max length = 2</param>
        /// <param name="departureTerminal">Max length = 2</param>
        /// <param name="equipmentType">Max length = 3</param>
        /// <param name="equipmentTypeSuffix">Max length = 3</param>
        /// <param name="prbcCode">Max length = 8</param>
        public LegInformation(System.DateTime? departureTimeUtc = default(System.DateTime?), System.DateTime? arrivalTimeUtc = default(System.DateTime?), int? adjustedCapacity = default(int?), string arrivalTerminal = default(string), int? arrivalTimeVariant = default(int?), int? backMoveDays = default(int?), int? capacity = default(int?), bool? changeOfDirection = default(bool?), string codeShareIndicator = default(string), string departureTerminal = default(string), int? departureTimeVariant = default(int?), string equipmentType = default(string), string equipmentTypeSuffix = default(string), bool? eTicket = default(bool?), bool? irop = default(bool?), int? lid = default(int?), string marketingCode = default(string), bool? marketingOverride = default(bool?), string operatedByText = default(string), string operatingCarrier = default(string), string operatingFlightNumber = default(string), string operatingOpSuffix = default(string), int? outMoveDays = default(int?), System.DateTime? arrivalTime = default(System.DateTime?), System.DateTime? departureTime = default(System.DateTime?), string prbcCode = default(string), string scheduleServiceType = default(string), int? sold = default(int?), string status = default(string), bool? subjectToGovtApproval = default(bool?))
        {
            // DepartureTimeUtc and ArrivalTimeUtc have private setters. Outside deserialization,
            // this constructor is the only way to give them values.
            DepartureTimeUtc = departureTimeUtc;
            ArrivalTimeUtc = arrivalTimeUtc;
            AdjustedCapacity = adjustedCapacity;
            ArrivalTerminal = arrivalTerminal;
            ArrivalTimeVariant = arrivalTimeVariant;
            BackMoveDays = backMoveDays;
            Capacity = capacity;
            ChangeOfDirection = changeOfDirection;
            CodeShareIndicator = codeShareIndicator;
            DepartureTerminal = departureTerminal;
            DepartureTimeVariant = departureTimeVariant;
            EquipmentType = equipmentType;
            EquipmentTypeSuffix = equipmentTypeSuffix;
            ETicket = eTicket;
            Irop = irop;
            Lid = lid;
            MarketingCode = marketingCode;
            MarketingOverride = marketingOverride;
            OperatedByText = operatedByText;
            OperatingCarrier = operatingCarrier;
            OperatingFlightNumber = operatingFlightNumber;
            OperatingOpSuffix = operatingOpSuffix;
            OutMoveDays = outMoveDays;
            ArrivalTime = arrivalTime;
            DepartureTime = departureTime;
            PrbcCode = prbcCode;
            ScheduleServiceType = scheduleServiceType;
            Sold = sold;
            Status = status;
            SubjectToGovtApproval = subjectToGovtApproval;
            // CustomInit runs after every assignment, so a partial implementation sees the passed
            // values and may overwrite them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets outbound UTC departure time for this leg.
        /// </summary>
        [JsonProperty(PropertyName = "departureTimeUtc")]
        public System.DateTime? DepartureTimeUtc { get; private set; }

        /// <summary>
        /// Gets outbound UTC arrival time for this leg.
        /// </summary>
        [JsonProperty(PropertyName = "arrivalTimeUtc")]
        public System.DateTime? ArrivalTimeUtc { get; private set; }

        /// <summary>
        /// Gets or sets for close out status.
        /// </summary>
        [JsonProperty(PropertyName = "adjustedCapacity")]
        public int? AdjustedCapacity { get; set; }

        /// <summary>
        /// Gets or sets is used to list the arrival terminal for the leg.
        /// </summary>
        [JsonProperty(PropertyName = "arrivalTerminal")]
        public string ArrivalTerminal { get; set; }

        /// <summary>
        /// Gets or sets deprecated - no longer used.
        /// </summary>
        [JsonProperty(PropertyName = "arrivalTimeVariant")]
        public int? ArrivalTimeVariant { get; set; }

        /// <summary>
        /// Gets or sets indicate back arrival date move days.
        /// </summary>
        [JsonProperty(PropertyName = "backMoveDays")]
        public int? BackMoveDays { get; set; }

        /// <summary>
        /// Gets or sets inventory allotment for this leg, inclusive of allotments
        /// adjustment via overbooking or standby overflow.
        /// </summary>
        [JsonProperty(PropertyName = "capacity")]
        public int? Capacity { get; set; }

        /// <summary>
        /// Gets or sets true if possible to change direction for return move.
        /// </summary>
        [JsonProperty(PropertyName = "changeOfDirection")]
        public bool? ChangeOfDirection { get; set; }

        /// <summary>
        /// Gets or sets used to iinclude or exclude a leg from commission and produce
        /// unit revenue information. For more information, see CodeShareIndicator
        /// constants.
        /// </summary>
        [JsonProperty(PropertyName = "codeShareIndicator")]
        public string CodeShareIndicator { get; set; }

        /// <summary>
        /// Gets or sets is used to list the departure terminal for the leg.
        /// </summary>
        [JsonProperty(PropertyName = "departureTerminal")]
        public string DepartureTerminal { get; set; }

        /// <summary>
        /// Gets or sets dEPRECATED
        /// </summary>
        [JsonProperty(PropertyName = "departureTimeVariant")]
        public int? DepartureTimeVariant { get; set; }

        /// <summary>
        /// Gets or sets used by the SellManager,AddManager, MoveManager
        /// and ChangeManager sell workflows to specify the leg's equipment aircraft
        /// code. For more information, see EquipmentTypes constants.
        /// </summary>
        [JsonProperty(PropertyName = "equipmentType")]
        public string EquipmentType { get; set; }

        /// <summary>
        /// Gets or sets used by the SellManager,AddManager, MoveManager
        /// and ChangeManager sell workflows to facilitate selling on a leg that uses a
        /// configuration of the aircraft. This is an alternative seating configuration
        /// that is applicable to the aircraft.
        /// </summary>
        [JsonProperty(PropertyName = "equipmentTypeSuffix")]
        public string EquipmentTypeSuffix { get; set; }

        /// <summary>
        /// Gets or sets a true value indicates e-ticket is available for this leg.
        /// </summary>
        [JsonProperty(PropertyName = "eTicket")]
        public bool? ETicket { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if this leg is flown on an irregular
        /// operation (irop).
        /// </summary>
        [JsonProperty(PropertyName = "irop")]
        public bool? Irop { get; set; }

        /// <summary>
        /// Gets or sets is used to describe the direction a leg is flown in the Air, and
        /// may serve to identify a unique leg among multiple legs when positioned within
        /// a journey. This is an alphabetical character indicating the direction in
        /// which a leg is flown. The value of this member will also convey leg direction
        /// information when conveying the leg as a segment
        /// </summary>
        [JsonProperty(PropertyName = "lid")]
        public int? Lid { get; set; }

        /// <summary>
        /// Gets or sets is the carrier designator in the booking or operating carrier
        /// when wet lease is true or marketingOverride is true.
        /// </summary>
        [JsonProperty(PropertyName = "marketingCode")]
        public string MarketingCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if this leg is operated by a partner carrier
        /// and marketed by the host carrier. The designator in the booking when
        /// marketingOverride is true and operatedByText comes from the marketingCode.
        /// </summary>
        [JsonProperty(PropertyName = "marketingOverride")]
        public bool? MarketingOverride { get; set; }

        /// <summary>
        /// Gets or sets a display property for l-reslink that provides a
        /// string representation of who is operating the flight.
        /// </summary>
        [JsonProperty(PropertyName = "operatedByText")]
        public string OperatedByText { get; set; }

        /// <summary>
        /// Gets or sets the carrier in the operating carrier.
        /// </summary>
        [JsonProperty(PropertyName = "operatingCarrier")]
        public string OperatingCarrier { get; set; }

        /// <summary>
        /// Gets or sets the flight number in the operating carrier.
        /// </summary>
        [JsonProperty(PropertyName = "operatingFlightNumber")]
        public string OperatingFlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the suffix in the operating carrier.
        /// </summary>
        [JsonProperty(PropertyName = "operatingOpSuffix")]
        public string OperatingOpSuffix { get; set; }

        /// <summary>
        /// Gets or sets indicate outbound departure date move days.
        /// </summary>
        [JsonProperty(PropertyName = "outMoveDays")]
        public int? OutMoveDays { get; set; }

        /// <summary>
        /// Gets or sets outbound arrival time for this leg. Any time between
        /// departureTimeVariant and arrivalTimeVariant.
        /// </summary>
        [JsonProperty(PropertyName = "arrivalTime")]
        public System.DateTime? ArrivalTime { get; set; }

        /// <summary>
        /// Gets or sets outbound departure time for this leg. Any time between
        /// departureTimeVariant and arrivalTimeVariant.
        /// </summary>
        [JsonProperty(PropertyName = "departureTime")]
        public System.DateTime? DepartureTime { get; set; }

        /// <summary>
        /// Gets or sets the production locator in the operating carrier.
        /// </summary>
        [JsonProperty(PropertyName = "prbcCode")]
        public string PrbcCode { get; set; }

        /// <summary>
        /// Gets or sets used to identify a leg as a commercial scheduled, charter,
        /// military, mail or other. For more information, see scheduleServiceTye
        /// constants for valid values.
        /// </summary>
        [JsonProperty(PropertyName = "scheduleServiceType")]
        public string ScheduleServiceType { get; set; }

        /// <summary>
        /// Gets or sets seat count on the leg.
        /// </summary>
        [JsonProperty(PropertyName = "sold")]
        public int? Sold { get; set; }

        /// <summary>
        /// Gets or sets flight status. For more information, see statusMap in
        /// livecabin.properties.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets indicate if a change in city pair like LAS to SFO route to LAS
        /// to OAK require government approval.
        /// </summary>
        [JsonProperty(PropertyName = "subjectToGovtApproval")]
        public bool? SubjectToGovtApproval { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Validate checks only the five strings that carry length limits. A null field is
            // skipped and an empty string passes, so every field stays optional. For example, a
            // three-character arrival terminal fails with MaxLength 2.
            if (ArrivalTerminal != null)
            {
                if (ArrivalTerminal.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ArrivalTerminal", 2);
                }
                if (ArrivalTerminal.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ArrivalTerminal", 0);
                }
            }
            // Departure terminal has the same two-character limit as the arrival terminal, so a
            // one- or two-character value passes.
            if (DepartureTerminal != null)
            {
                if (DepartureTerminal.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DepartureTerminal", 2);
                }
                if (DepartureTerminal.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DepartureTerminal", 0);
                }
            }
            // Equipment type allows up to three characters, so a four-character code throws
            // MaxLength with limit 3.
            if (EquipmentType != null)
            {
                if (EquipmentType.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "EquipmentType", 3);
                }
                if (EquipmentType.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "EquipmentType", 0);
                }
            }
            // The equipment suffix shares the three-character limit of the equipment type.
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
            // PrbcCode allows up to eight characters, the longest limit on this model.
            if (PrbcCode != null)
            {
                if (PrbcCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PrbcCode", 8);
                }
                if (PrbcCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PrbcCode", 0);
                }
            }
        }
    }
}
