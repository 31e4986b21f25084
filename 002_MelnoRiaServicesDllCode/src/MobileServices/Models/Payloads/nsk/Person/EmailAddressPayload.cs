using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// An email address of a person to create.
    /// </summary>
    public class EmailAddressPayload
    {
        public string Email { get; set; }
        public string Type { get; set; }
        public bool Default { get; set; }
    }
}
