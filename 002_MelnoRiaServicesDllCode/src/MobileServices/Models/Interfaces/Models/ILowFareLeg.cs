/*
 * Describes one flight leg of a low fare: endpoints, times, flight number, carrier code, operating
 * carrier and equipment type, all as strings.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Models
{
    public interface ILowFareLeg
    {
        string ArrivalTime { get; set; }
        string DepartureTime { get; set; }
        string Destination { get; set; }
        string Origin { get; set; }
        string FlightNumber { get; set; }
        string CarrierCode { get; set; }
        string EquipmentType { get; set; }
        string OperatingCarrier { get; set; }
    }
}
