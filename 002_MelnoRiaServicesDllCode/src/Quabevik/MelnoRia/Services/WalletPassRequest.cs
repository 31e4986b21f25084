/*
 * Gathers the fields for one wallet pass: passenger name, route names and codes, flight, PNR,
 * times, date, barcode, seat and gate. All of them are strings, so the caller decides every
 * format.
 */
namespace Quabevik.MelnoRia.Services
{
    public class WalletPassRequest
    {
        public string Name { get; set; }
        public string Origin { get; set; }
        public string OriginCode { get; set; }
        public string Destination { get; set; }
        public string DestinationCode { get; set; }
        public string FlightDesignator { get; set; }
        public string PNR { get; set; }
        public string BoardingTime { get; set; }
        public string DepartureTime { get; set; }
        public string ArrivalTime { get; set; }
        public string Date { get; set; }
        public string BarCode { get; set; }
        public string Seat { get; set; }
        public string Gate { get; set; }
    }
}
