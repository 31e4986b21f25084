using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// The phone numbers of a person.
    /// </summary>
    public class PersonPhoneNumbers
    {
        public List<PersonPhoneNumber> Items { get; set; } = new List<PersonPhoneNumber>();
    }
}
