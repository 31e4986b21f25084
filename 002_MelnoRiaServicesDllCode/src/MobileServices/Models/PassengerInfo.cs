/*
 * Carries optional personal details of a passenger or infant. Birth date and gender are nullable
 * so they can be left unset, while FamilyNumber defaults to 0.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// Personal details of a passenger or infant.
    /// </summary>
    public class PassengerInfo
    {
        public DateTime? DateOfBirth { get; set; }

        public int FamilyNumber { get; set; }

        public Gender? Gender { get; set; }

        public string Nationality { get; set; }

        public string ResidentCountry { get; set; }
    }
}
