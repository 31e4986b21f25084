namespace MelnoRia.Services.DllCode.MobileViewModels.Models.Booking
{
    using System;

    /// <summary>
    /// Route and dates of the itinerary being priced.
    /// </summary>
    public class PriceItinerary
    {
        public string DepartureStation { get; set; }
        public string ArrivalStation { get; set; }
        public DateTime DepartureDate { get; set; }
        public DateTime ArrivalDate { get; set; }
    }
}
