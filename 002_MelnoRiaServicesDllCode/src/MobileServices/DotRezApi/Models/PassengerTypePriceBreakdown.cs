namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Passenger Type Price Breakdown
    /// </summary>
    public class PassengerTypePriceBreakdown
    {
        /// <summary>
        /// Initializes a new instance of the
        /// Models.PassengerTypePriceBreakdown class.
        /// </summary>
        public PassengerTypePriceBreakdown() { }

        /// <summary>
        /// Initializes a new instance of the
        /// Models.PassengerTypePriceBreakdown class.
        /// </summary>
        /// <param name="passengerTypeCode">PassengerTypeCode</param>
        /// <param name="services">Services</param>
        /// <param name="specialServices">SpecialServices</param>
        /// <param name="seats">Seats</param>
        /// <param name="upgrades">Upgrades</param>
        /// <param name="spoilage">Spoilage</param>
        /// <param name="nameChanges">NameChanges</param>
        /// <param name="convenience">Convenience</param>
        /// <param name="infant">Infant</param>
        public PassengerTypePriceBreakdown(string passengerTypeCode = default(string),
            ChargeBreakdown services = default(ChargeBreakdown),
            ChargeBreakdown specialServices = default(ChargeBreakdown),
            ChargeBreakdown seats = default(ChargeBreakdown),
            ChargeBreakdown upgrades = default(ChargeBreakdown),
            ChargeBreakdown spoilage = default(ChargeBreakdown),
            ChargeBreakdown nameChanges = default(ChargeBreakdown),
            ChargeBreakdown convenience = default(ChargeBreakdown),
            ChargeBreakdown infant = default(ChargeBreakdown))
        {
            // Every argument is optional, so any charge breakdown left out stays null. This class
            // has no Validate method, and nothing here checks the nested ChargeBreakdown values
            // before the object is sent.
            PassengerTypeCode = passengerTypeCode;
            Services = services;
            SpecialServices = specialServices;
            Seats = seats;
            Upgrades = upgrades;
            Spoilage = spoilage;
            NameChanges = nameChanges;
            Convenience = convenience;
            Infant = infant;
        }

        /// <summary>
        /// Gets or sets passengerTypeCode
        /// Passenger type code (i.e. ADT, CNN, INF,
        /// INS)
        /// </summary>
        [JsonProperty(PropertyName = "passengerTypeCode")]
        public string PassengerTypeCode { get; set; }

        /// <summary>
        /// Gets or sets services
        /// Breakdown of Services charge
        /// </summary>
        [JsonProperty(PropertyName = "services")]
        public ChargeBreakdown Services { get; set; }

        /// <summary>
        /// Gets or sets specialServices
        /// Breakdown of SpecialServices charge
        /// </summary>
        [JsonProperty(PropertyName = "specialServices")]
        public ChargeBreakdown SpecialServices { get; set; }

        /// <summary>
        /// Gets or sets seats
        /// Breakdown of Seats charge
        /// </summary>
        [JsonProperty(PropertyName = "seats")]
        public ChargeBreakdown Seats { get; set; }

        /// <summary>
        /// Gets or sets upgrades
        /// Breakdown of Upgrades charge
        /// </summary>
        [JsonProperty(PropertyName = "upgrades")]
        public ChargeBreakdown Upgrades { get; set; }

        /// <summary>
        /// Gets or sets spoilage
        /// Breakdown of Spoilage charge
        /// </summary>
        [JsonProperty(PropertyName = "spoilage")]
        public ChargeBreakdown Spoilage { get; set; }

        /// <summary>
        /// Gets or sets nameChanges
        /// Breakdown of NameChanges charge
        /// </summary>
        [JsonProperty(PropertyName = "nameChanges")]
        public ChargeBreakdown NameChanges { get; set; }

        /// <summary>
        /// Gets or sets convenience
        /// Breakdown of Convenience charge
        /// </summary>
        [JsonProperty(PropertyName = "convenience")]
        public ChargeBreakdown Convenience { get; set; }

        /// <summary>
        /// Gets or sets infant
        /// Breakdown of Infant charge
        /// </summary>
        [JsonProperty(PropertyName = "infant")]
        public ChargeBreakdown Infant { get; set; }

    }
}
