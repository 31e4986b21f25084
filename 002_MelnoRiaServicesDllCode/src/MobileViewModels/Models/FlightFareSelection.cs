/*
 * Pairs a flight with one of its fares and derives a key for that choice from both sell keys.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class FlightFareSelection
    {
        private string _marketKey;
        public Flight Flight { get; set; }
        public Fare Fare { get; set; }
        public string MarketKey
        {
            get
		    {
                // Both parts must be set: a fare sell key F and a flight sell key J give "F|J".
                // Otherwise the result is an empty string.
                if(this.Flight != null && Fare != null)
                {
                    _marketKey = Fare.SellKey + "|" + this.Flight.SellKey;
                    return _marketKey;
                }
                return "";
		    }
            private set
            {
            }
        }

    }
}
