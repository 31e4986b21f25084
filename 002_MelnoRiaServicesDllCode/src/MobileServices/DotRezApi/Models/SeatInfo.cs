namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Seat details: deck, seat set and an open list of properties.
    /// </summary>
    public class SeatInfo
    {
        /// <summary>
        /// Initializes a new instance of the SeatInfo class.
        /// </summary>
        public SeatInfo() { }

        /// <summary>
        /// Initializes a new instance of the SeatInfo class.
        /// </summary>
        public SeatInfo(int? deck = default(int?), int? seatSet = default(int?), SeatInfoPropertyList propertyList = default(SeatInfoPropertyList))
        {
            Deck = deck;
            SeatSet = seatSet;
            PropertyList = propertyList;
        }

        /// <summary>
        /// Deck and SeatSet are nullable, so a missing value is not the same as zero.
        /// </summary>
        [JsonProperty(PropertyName = "deck")]
        public int? Deck { get; set; }

        [JsonProperty(PropertyName = "seatSet")]
        public int? SeatSet { get; set; }

        /// <summary>
        /// The properties are held in a wrapper keyed by "*", not in a list.
        /// </summary>
        [JsonProperty(PropertyName = "propertyList")]
        public SeatInfoPropertyList PropertyList { get; set; }
    }
}
