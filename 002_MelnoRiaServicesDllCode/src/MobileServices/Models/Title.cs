/*
 * SQLite row of a name title keyed by TitleKey, with its description, weight category and a gender
 * that may be null.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A name title resource.
    /// </summary>
    public class Title
    {
        [SQLite.PrimaryKey]
        public string TitleKey { get; set; }
        public string Description { get; set; }
        public WeightCategory WeightCategory { get; set; }
        public Gender? Gender { get; set; }
    }
}
