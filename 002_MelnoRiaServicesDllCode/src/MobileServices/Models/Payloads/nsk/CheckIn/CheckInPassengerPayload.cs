using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.CheckIn
{
    /// <summary>
    /// A passenger to check in.
    /// </summary>
    public class CheckInPassengerPayload
    {
        public string PassengerKey { get; set; }
    }
}
