/*
 * Stores a passenger type as a SQLite row keyed by TypeCode, with a name and an age range from
 * MinimumAge to MaximumAge.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A passenger type resource.
    /// </summary>
    public class PaxType
    {
        [SQLite.PrimaryKey]
        public string TypeCode { get; set; }
        public string Name { get; set; }
        public int MinimumAge { get; set; }
        public int MaximumAge { get; set; }
    }
}
