/*
 * Describes an infant to attach to a passenger: optional birth date and gender, a name,
 * nationality and travel documents. References start null, and the documents use the app's
 * PassengerTravelDocument with its short-named aliases.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers
{
    /// <summary>
    /// An infant to add to a passenger.
    /// </summary>
    public class InfantPayload
    {
        public DateTime? DateOfBirth { get; set; }
        public Gender? Gender { get; set; }
        public Name Name { get; set; }
        public string Nationality { get; set; }
        public List<PassengerTravelDocument> TravelDocuments { get; set; }
    }
}
