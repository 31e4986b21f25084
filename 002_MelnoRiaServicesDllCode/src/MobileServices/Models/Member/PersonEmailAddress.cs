using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// An email address of a person.
    /// </summary>
    public class PersonEmailAddress
    {
        public string Key { get; set; }
        public string EmailAddress { get; set; }
        public char TypeCode { get; set; }
        public bool Default { get; set; }
    }
}
