/*
 * Stores one passenger's boarding pass for one segment as a row in a local SQLite table through
 * sqlite-net, with its values flattened into display-ready strings. The primary key is computed
 * from RecordLocatorSellKey, PassengerIndex and SegmentIndex, so all three must be set before the
 * row is inserted or replaced.
 */
using SQLite;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// One passenger's boarding pass for one segment, stored on the device; RecordLocatorSellKey
    /// ties it to its JourneyBoardingPass.
    /// </summary>
    public class GoPassengerSegmentBoardingPass
    {
        /// <summary>
        /// One row per journey, passenger and segment; made from those three, so storing a pass
        /// again replaces it.
        /// </summary>
        [PrimaryKey]
        public string Key
        {
            // Example: sell key "ABC", passenger 0 and segment 1 give the key "ABC/0/1".
            get => $"{RecordLocatorSellKey}/{PassengerIndex}/{SegmentIndex}";
            // The setter gives sqlite-net something to call when it loads a row; the loaded value
            // is dropped and the key is always recomputed from the three fields.
            set { }
        }

        public string RecordLocatorSellKey { get; set; }

        public string RecordLocator { get; set; }

        public string BarcodeData { get; set; }

        public string SignedBarcodeData { get; set; }

        public string BarcodeFormat { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string OriginName { get; set; }

        public string DestinationName { get; set; }

        /// <summary>
        /// Times and dates are kept as strings ready for display; nothing here parses them.
        /// </summary>
        public string DepartureTime { get; set; }

        public string ArrivalTime { get; set; }

        public string DepartureDate { get; set; }

        public string BoardingTime { get; set; }

        public string PassengerFirstName { get; set; }

        public string PassengerMiddleName { get; set; }

        public string PassengerLastName { get; set; }

        public string PassengerTitle { get; set; }

        /// <summary>
        /// The full-name variants are stored as given, not built from the name parts above, so they
        /// must be set along with those parts.
        /// </summary>
        public string FullName { get; set; }

        public string FullNameSlashStyle { get; set; }

        public string FullNameWithTitle { get; set; }

        public bool HasInfant { get; set; }

        public int? BPPR { get; set; }

        public string FlightDesignator { get; set; }

        public string Duration { get; set; }

        public string SeatNumber { get; set; }

        public string BoardingZone { get; set; }

        public string SequenceNumber { get; set; }

        public string DepartureGate { get; set; }

        /// <summary>
        /// PassengerIndex and SegmentIndex are part of Key; changing either after storing puts the
        /// row under a different key.
        /// </summary>
        public int PassengerIndex { get; set; }

        public int SegmentIndex { get; set; }

        public string Services { get; set; }

        public string FareName { get; set; }

        public string ClassOfService { get; set; }
    }
}
