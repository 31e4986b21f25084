/*
 * Carries a passenger update: the passenger's key, the new name as a NamePayload and personal
 * details as PassengerInfo, all null until set.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers
{
    /// <summary>
    /// A passenger update: key, name and details.
    /// </summary>
    public class PassengerPayload
    {
        public string Key { get; set; }
        public NamePayload Name { get; set; }
        public PassengerInfo Info { get; set; }
    }
}
