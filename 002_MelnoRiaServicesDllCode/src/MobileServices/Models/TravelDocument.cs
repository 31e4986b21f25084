using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A travel document type resource.
    /// </summary>
    public class TravelDocument
    {
        [SQLite.PrimaryKey]
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
