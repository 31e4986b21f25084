/*
 * Lists the passengers to check in; the list starts empty so passengers can be added directly.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.CheckIn
{
    /// <summary>
    /// Check-in request of passengers.
    /// </summary>
    public class CheckInPayload
    {
        public List<CheckInPassengerPayload> Passengers { get; set; } = new List<CheckInPassengerPayload>();
    }
}
