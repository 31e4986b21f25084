using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The passengers of the booking.
    /// </summary>
    public class PassengersModel
    {
        public List<Passenger> Passengers { get; set; }
    }
}
