using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A travel document of the member.
    /// </summary>
    public class PersonTravelDocument : StoredPersonDoc
    {
        public Name Name { get; set; }
    }
}
