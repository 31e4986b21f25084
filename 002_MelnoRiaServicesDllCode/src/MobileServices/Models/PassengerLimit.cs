using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A passenger limit setting by key.
    /// </summary>
    public class PassengerLimit
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
