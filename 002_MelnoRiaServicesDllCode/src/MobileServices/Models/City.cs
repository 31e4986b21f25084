/*
 * Holds one city as a SQLite row: its code, name and short name.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A city resource.
    /// </summary>
    public class City
    {
        /// <summary>
        /// The primary key means each stored city needs a distinct code.
        /// </summary>
        [SQLite.PrimaryKey]
        public string CityCode { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
    }
}
