using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The member travel document being edited, by its place in the list.
    /// </summary>
    public class TravelDocumentUpdateItem : PersonTravelDocument
    {
        public int TravelDocumentIndex { get; set; }
        public bool IsFreshSubmit { get; set; }
    }
}
