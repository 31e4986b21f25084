/*
 * Origin, destination, optional departure date and carrier identifier of the market a PassengerSsr
 * applies to.
 */
using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
    public class Market
    {
        public DateTime? DepartureDate { get; set; }
        public string Destination { get; set; }
        public string Origin { get; set; }
        public Identifier Identifer { get; set; }
    }
}
