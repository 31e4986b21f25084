/*
 * Wraps a person's list of PersonEmailAddress items.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// The email addresses of a person.
    /// </summary>
    public class EmailAddresses
    {
        /// <summary>
        /// Starts as an empty list, so a new instance can be enumerated without a null check.
        /// </summary>
        public List<PersonEmailAddress> Items { get; set; } = new List<PersonEmailAddress>();
    }
}
