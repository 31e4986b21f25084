using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// A name as the reservation system takes it.
    /// </summary>
    public class NamePayload
    {
        public string Title { get; set; }
        public string First { get; set; }
        public string Middle { get; set; }
        public string Last { get; set; }
    }
}
