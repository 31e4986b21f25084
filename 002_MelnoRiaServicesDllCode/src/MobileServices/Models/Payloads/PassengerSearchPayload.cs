/*
 * Lists the passenger types to search for, starting empty, with one optional resident country for
 * the whole search.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// The passengers searched for.
    /// </summary>
    public class PassengerSearchPayload
    {
        public List<PassengerTypeSearchPayload> Types { get; set; } = new List<PassengerTypeSearchPayload>();
        public string ResidentCountry { get; set; }
    }
}
