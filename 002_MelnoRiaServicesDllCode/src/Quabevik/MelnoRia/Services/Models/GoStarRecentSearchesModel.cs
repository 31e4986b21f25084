/*
 * Carries one saved flight search in the airline API's JSON shape, where Newtonsoft matches each
 * key to the property of the same lowercase name.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A flight search saved with the airline API for the member or visitor: up to six
    /// origin/destination/date legs (the first without a number), passengers, currency and the
    /// discount kind.
    /// </summary>
    public class GoStarRecentSearchesModel
    {
        public string fromCity { get; set; }

        public string toCity { get; set; }

        /// <summary>
        /// The first leg's date; returnDate is the only return date, and the numbered legs have
        /// none.
        /// </summary>
        public string departDate { get; set; }

        public string returnDate { get; set; }

        /// <summary>
        /// Legs 1 to 5 each repeat the first leg's city, city and date triple; a leg whose keys are
        /// absent from the JSON stays null.
        /// </summary>
        public string fromCity1 { get; set; }

        public string toCity1 { get; set; }

        public string departDate1 { get; set; }

        public string fromCity2 { get; set; }

        public string toCity2 { get; set; }

        public string departDate2 { get; set; }

        public string fromCity3 { get; set; }

        public string toCity3 { get; set; }

        public string departDate3 { get; set; }

        public string fromCity4 { get; set; }

        public string toCity4 { get; set; }

        public string departDate4 { get; set; }

        public string fromCity5 { get; set; }

        public string toCity5 { get; set; }

        public string departDate5 { get; set; }

        /// <summary>
        /// Passenger counts; a key missing from the JSON leaves 0.
        /// </summary>
        public int adult { get; set; }

        public int children { get; set; }

        public int infant { get; set; }

        public string currency { get; set; }

        /// <summary>
        /// Trip kind, held as three independent flags.
        /// </summary>
        public bool isOneWay { get; set; }

        public bool isRoundTrip { get; set; }

        public bool isMultiCity { get; set; }

        /// <summary>
        /// Discount flags, each set independently of the others.
        /// </summary>
        public bool isSrCitizen { get; set; }

        public bool isArmedForces { get; set; }

        public bool isStudent { get; set; }

        public bool isMinor { get; set; }

        public string userCode { get; set; }

        public string visitorCode { get; set; }
    }
}
