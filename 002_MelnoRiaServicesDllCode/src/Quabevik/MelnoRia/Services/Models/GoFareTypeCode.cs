using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The fare type codes of the current session's search.
    /// </summary>
    public class GoFareTypeCode
    {
        private static GoFareTypeCode _instance;

        public static GoFareTypeCode Instance => _instance ?? (_instance = new GoFareTypeCode());

        public List<string> FareTypeCode { get; set; } = new List<string>();
    }
}
