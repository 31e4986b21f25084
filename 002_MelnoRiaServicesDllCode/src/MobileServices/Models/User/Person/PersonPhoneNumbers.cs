using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// The phone numbers of a person.
    /// </summary>
    public class PersonPhoneNumbers
    {
        public List<PhoneNumber> Items { get; set; } = new List<PhoneNumber>();
    }
}
