/*
 * Gives the recent-search model a second set of names. Each property here reads and writes the
 * base class's lowercase property, so both names share one stored value, and setting FromCity also
 * changes fromCity. The JsonIgnore marks keep these aliases out of Newtonsoft serialization, so
 * each value is written and read once, under its base name. Only the cities, the first leg's
 * dates, the passenger counts and the currency have aliases. departDate1 to departDate5, the
 * trip-kind flags and the codes are reached only through the base names.
 */
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A recent search as the server returns it. The screens compare it by the names below, which
    /// stand for the same fields of the search model.
    /// </summary>
    public class GoStarRecentSearchResponse : GoStarRecentSearchesModel
    {
        [JsonIgnore]
        public string FromCity { get => fromCity; set => fromCity = value; }

        [JsonIgnore]
        public string ToCity { get => toCity; set => toCity = value; }

        [JsonIgnore]
        public string FromCity1 { get => fromCity1; set => fromCity1 = value; }

        [JsonIgnore]
        public string ToCity1 { get => toCity1; set => toCity1 = value; }

        [JsonIgnore]
        public string FromCity2 { get => fromCity2; set => fromCity2 = value; }

        [JsonIgnore]
        public string ToCity2 { get => toCity2; set => toCity2 = value; }

        [JsonIgnore]
        public string FromCity3 { get => fromCity3; set => fromCity3 = value; }

        [JsonIgnore]
        public string ToCity3 { get => toCity3; set => toCity3 = value; }

        [JsonIgnore]
        public string FromCity4 { get => fromCity4; set => fromCity4 = value; }

        [JsonIgnore]
        public string ToCity4 { get => toCity4; set => toCity4 = value; }

        [JsonIgnore]
        public string FromCity5 { get => fromCity5; set => fromCity5 = value; }

        [JsonIgnore]
        public string ToCity5 { get => toCity5; set => toCity5 = value; }

        [JsonIgnore]
        public string DepartDate { get => departDate; set => departDate = value; }

        [JsonIgnore]
        public string ReturnDate { get => returnDate; set => returnDate = value; }

        /// <summary>
        /// Aliases adult; the JSON still carries this value under adult, not AdultCount.
        /// </summary>
        [JsonIgnore]
        public int AdultCount { get => adult; set => adult = value; }

        [JsonIgnore]
        public int ChildrenCount { get => children; set => children = value; }

        [JsonIgnore]
        public int InfantCount { get => infant; set => infant = value; }

        [JsonIgnore]
        public string Currency { get => currency; set => currency = value; }
    }
}
