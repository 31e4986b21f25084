using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A named payment field and its value.
    /// </summary>
    public class Field
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }
}
