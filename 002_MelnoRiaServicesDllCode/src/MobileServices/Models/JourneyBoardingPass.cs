using SQLite;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The boarding passes of one journey of a booking, stored on the device under record
    /// locator plus journey sell key.
    /// </summary>
    public class JourneyBoardingPass
    {
        [PrimaryKey]
        public string RecordLocatorSellKey { get; set; }

        public string RecordLocator { get; set; }

        public string SellKey { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string StandardTimeOfDeparture { get; set; }

        public string StandardTimeOfArrival { get; set; }

        public string Duration { get; set; }

        public string JourneyFlightType { get; set; }

        public int PassengerCount { get; set; }

        public int SegmentCount { get; set; }

        public string EmailAddress { get; set; }

        public string FlightDesignators { get; set; }
    }
}
