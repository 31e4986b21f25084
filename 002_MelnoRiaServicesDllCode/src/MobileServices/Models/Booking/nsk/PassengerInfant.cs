/*
 * The infant on a Passenger, with its own travel documents, fees and name. ToMemberBookingPax
 * reads only the name.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
    public class PassengerInfant
    {
        public IEnumerable<PassengerTravelDocument> TravelDocuments { get; set; }
        public IEnumerable<InfantFee> Fees { get; set; }
        public Name Name { get; set; }
    }
}
