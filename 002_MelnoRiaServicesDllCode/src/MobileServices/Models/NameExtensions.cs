using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// How a name goes into a request.
    /// </summary>
    public static class NameExtensions
    {
        /// <summary>
        /// The name as the reservation system takes it in a request.
        /// </summary>
        public static NamePayload ConvertToPayload(this DotRezApi.Models.Name name)
        {
            return new NamePayload { Title = name.Title, First = name.First, Middle = name.Middle, Last = name.Last };
        }
    }
}
