namespace Quabevik.MelnoRia.ViewModels
{
    /// <summary>
    /// One past trip as shown on the trip details page; every value is display text.
    /// </summary>
    public class GoTripsDetails
    {
        public string Source { get; set; }
        public string Destination { get; set; }
        public string SourceShort { get; set; }
        public string Destinationshort { get; set; }
        public string StartTime { get; set; }
        public string DestinationTime { get; set; }
        public string CabinWeight { get; set; }
        public string CheckinWeight { get; set; }
        public string PnrNumber { get; set; }
        public string SeatNumbers { get; set; }
        public string TimeEstimate { get; set; }
        public string TravelDay { get; set; }
        public string FlightNumber { get; set; }
    }
}
