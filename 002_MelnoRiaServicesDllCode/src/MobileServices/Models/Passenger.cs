using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A passenger as the app holds it while booking: name, type, details, infant, travel
    /// documents and the seat fee groups offered to them.
    /// </summary>
    public class Passenger
    {
        public string PassengerKey { get; set; }

        public int PassengerTypeNumber { get; set; }

        public string ActionStatusCode { get; set; }

        public Name Name { get; set; }

        public string FullName { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public PassengerInfo Info { get; set; }

        public TypeInfo TypeInfo { get; set; }

        public bool HasInfant { get; set; }

        public Infant Infant { get; set; }

        /// <summary>
        /// Filled from the answer's travelDocuments list by the passenger service helper.
        /// </summary>
        [JsonIgnore]
        public PassengerTravelDocuments TravelDocuments { get; set; } = new PassengerTravelDocuments();

        public Dictionary<short, SeatGroupInfo> SeatGroups { get; set; }
    }
}
