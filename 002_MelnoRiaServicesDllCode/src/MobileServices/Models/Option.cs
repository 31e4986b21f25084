using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An option to choose: its value, title and subtitle.
    /// </summary>
    public class Option
    {
        public string Value { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
    }
}
