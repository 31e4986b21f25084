namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A seat assigned to a passenger on one segment, as the reservation system's seat model.
    /// </summary>
    public class PassengerSeat : DotRezApi.Models.PassengerSeat
    {
        public string SeatPreference { get; set; }
    }
}
