/*
 * Stores flight search options as an SQLite row with an auto-incremented Id: passenger maximum,
 * open-jaw and private-fare switches, and limits on date ranges and connecting flights.
 */
using SQLite;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class FlightSearchSettings
    {

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int BookingMaxPassengers { get; set; }
        public bool AllowOpenJaw { get; set; }
        public bool AllowPrivateFares { get; set; }
        public int ShowExpiredFareDateRanges { get; set; }
        public int MaxNumberConnectingFlights { get; set; }
        public int MaxAvailableDateRange { get; set; }
        public int MaxLowFareDateRange { get; set; }
    }
}
