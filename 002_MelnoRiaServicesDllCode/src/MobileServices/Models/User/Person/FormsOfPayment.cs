using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// The stored forms of payment of a person.
    /// </summary>
    public class FormsOfPayment
    {
        public List<PersonFOP> Items { get; set; } = new List<PersonFOP>();
    }
}
