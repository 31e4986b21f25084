using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The passengers of the booking.
    /// </summary>
    public class PassengersModel
    {
        public List<Passenger> Passengers { get; set; } = new List<Passenger>();

        /// <summary>
        /// The same passengers as a Passengers list.
        /// </summary>
        public Passengers ToPassengers()
        {
            return new Passengers { Items = Passengers ?? new List<Passenger>() };
        }
    }
}
