using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// Passenger type code (ADT, CHD, INF) with the birth date it was chosen for.
    /// </summary>
    public class TypeInfo
    {
        public string PaxType { get; set; }

        public DateTime? DateOfBirth { get; set; }
    }
}
