using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// Details of a person to create.
    /// </summary>
    public class PersonDetailsPayload
    {
        public DateTime? DateOfBirth { get; set; }
        public int Gender { get; set; }
    }
}
