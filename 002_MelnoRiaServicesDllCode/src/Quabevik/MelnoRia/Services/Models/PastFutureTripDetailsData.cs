namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One booking of a member's trip list.
    /// </summary>
    public class PastFutureTripDetailsData : SubjourneysDetails
    {
        public int PaymentStatus { get; set; }

        /// <summary>
        /// True when the booking is a round trip; its return leg is shown only then.
        /// </summary>
        public bool isRoundTrip { get; set; }

        /// <summary>
        /// True while the row is expanded in the trip list.
        /// </summary>
        public bool IsCollapse { get; set; }

        /// <summary>
        /// True while the expanded row shows its return leg.
        /// </summary>
        public bool IsRoundTripCollapse { get; set; }

        /// <summary>
        /// The arrow image of the row (arrowup.png when expanded, arrowdn.png when not).
        /// </summary>
        public string ImgArrow { get; set; } = "arrowdn.png";
    }
}
