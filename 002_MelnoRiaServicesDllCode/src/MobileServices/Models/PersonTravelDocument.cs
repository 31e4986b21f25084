using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A travel document of the member.
    /// </summary>
    public class PersonTravelDocument : Member.StoredPersonDoc
    {
        public Name Name { get; set; }
    }
}
