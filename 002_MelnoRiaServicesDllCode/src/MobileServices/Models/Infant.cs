using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An infant travelling on the lap of the passenger whose key is AttachedPassengerNumber.
    /// </summary>
    public class Infant
    {
        public string AttachedPassengerNumber { get; set; }

        public Name Name { get; set; }

        public string FullName { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public Gender? Gender { get; set; }

        public PassengerInfo Info { get; set; }

        public PassengerTravelDocuments TravelDocuments { get; set; }
    }
}
