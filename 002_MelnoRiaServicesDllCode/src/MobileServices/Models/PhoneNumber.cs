/*
 * Phone number of a profile: its key, the number, a numeric type code and a default flag.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A phone number.
    /// </summary>
    public class PhoneNumber
    {
        public string Key { get; set; }
        public string Number { get; set; }
        public int TypeCode { get; set; }
        public bool Default { get; set; }
    }
}
