namespace MelnoRia.Services.DllCode.Models.ECommerceObjects
{
    using System;

    /// <summary>
    /// The route, dates and carrier a fee is looked up for.
    /// </summary>
    public class FeeParams
    {
        public string FromStation { get; set; }
        public string ToStation { get; set; }
        public DateTime DateOfBooking { get; set; }
        public DateTime DateOfDeparture { get; set; }
        public DateTime DateOfArrival { get; set; }
        public DateTime DateOfFlight { get; set; }
        public string ValueCarrier { get; set; }
    }
}
