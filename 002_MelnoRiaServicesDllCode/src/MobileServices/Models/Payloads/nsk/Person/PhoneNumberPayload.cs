using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// A phone number to add or change.
    /// </summary>
    public class PhoneNumberPayload
    {
        public int? Type { get; set; }
        public string Number { get; set; }
        public bool? Default { get; set; }
    }
}
