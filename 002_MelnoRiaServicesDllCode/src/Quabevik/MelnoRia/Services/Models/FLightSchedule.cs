/*
 * Flat record for one scheduled flight: route endpoints, flight number, times, routing, operating
 * days, connecting flight and validity period, all kept as strings except the numeric Id.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public class FLightSchedule
    {
        public int Id { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string FlightNumber { get; set; }
        public string DepartureTime { get; set; }
        public string ArrivalTime { get; set; }
        public string FlightTime { get; set; }
        public string Routing { get; set; }
        public string DaysOfOperations { get; set; }
        public string ConnectionFlightNo { get; set; }
        public string EffectiveFrom { get; set; }
        public string EffectiveTo { get; set; }
        public string AirportCode { get; set; }
    }
}
