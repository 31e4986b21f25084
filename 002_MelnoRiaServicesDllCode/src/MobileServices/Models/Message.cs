using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A message sent through the messaging center: a flag and an object.
    /// </summary>
    public class Message
    {
        public Message()
        {
        }

        public Message(string flag)
        {
            Flag = flag;
        }

        public Message(string flag, object obj)
        {
            Flag = flag;
            Object = obj;
        }

        public string Flag { get; set; }
        public object Object { get; set; }
    }
}
