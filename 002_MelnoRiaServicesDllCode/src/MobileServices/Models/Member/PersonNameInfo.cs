using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// The name of a person.
    /// </summary>
    public class PersonNameInfo
    {
        public PersonName Name { get; set; } = new PersonName();
    }
}
