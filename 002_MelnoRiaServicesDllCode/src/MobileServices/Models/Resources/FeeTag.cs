using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// A fee code with its description.
    /// </summary>
    public class FeeTag
    {
        public string FeeCode { get; set; }
    }
}
