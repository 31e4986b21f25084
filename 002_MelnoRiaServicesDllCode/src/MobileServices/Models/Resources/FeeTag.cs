using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// A fee code with its type, name and description.
    /// </summary>
    public class FeeTag
    {
        public string FeeCode { get; set; }
        public FeeType FeeType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
