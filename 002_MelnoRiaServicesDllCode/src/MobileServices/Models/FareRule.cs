using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The rules of a fare.
    /// </summary>
    public class FareRule
    {
        public string FareSellKey { get; set; }

        /// <summary>
        /// The rules as HTML.
        /// </summary>
        public string Content { get; set; }
    }
}
