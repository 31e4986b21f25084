using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// A person to create: name, details, email addresses and phone numbers.
    /// </summary>
    public class PersonPayload
    {
        public NamePayload Name { get; set; }
        public PersonDetailsPayload Details { get; set; }
        public List<EmailAddressPayload> EmailAddresses { get; set; }
        public List<PhoneNumberPayload> PhoneNumbers { get; set; }
    }
}
