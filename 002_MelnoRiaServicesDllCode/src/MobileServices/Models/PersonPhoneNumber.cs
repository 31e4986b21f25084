using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A phone number held on the profile.
    /// </summary>
    public class PersonPhoneNumber : PhoneNumber
    {
        public PersonPhoneNumber()
        {
        }

        /// <summary>
        /// A copy of the given number; none gives an empty one.
        /// </summary>
        public PersonPhoneNumber(PhoneNumber phoneNumber)
        {
            Key = phoneNumber?.Key;
            Number = phoneNumber?.Number;
            TypeCode = phoneNumber?.TypeCode ?? 0;
        }
    }
}
