using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The travel documents of a person.
    /// </summary>
    public class PersonTravelDocuments
    {
        public List<PersonTravelDocument> Items { get; set; } = new List<PersonTravelDocument>();
    }
}
