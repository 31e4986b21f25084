using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The passengers of a booking.
    /// </summary>
    public class Passengers
    {
        public List<Passenger> Items { get; set; } = new List<Passenger>();
    }
}
